/*
 * Declares the grid's event surface and the help manager's interface. A control raising a grid
 * event calls a _CrystalGridEvents sink method. Handlers are subscribed through
 * _CrystalGridEvents_Event, whose attribute names _CrystalGridEvents_EventProvider, and that
 * provider's explicit accessors pass each add and remove to its add_ and remove_ methods.
 * Parameters declared ref, such as RequestDeferredValue's value and the key codes, let a handler
 * hand a value back to the raiser. The help-manager types only describe calls into native code;
 * the managed side reads no HelpEntry field and calls no SRegistryKey member.
 */
namespace CrystalAnalysisCommonControlsLib
{
    
    
    /// <summary>
    /// The raiser passes its own variable by ref and the handler fills it. In the grid test, row 6
    /// and col 7 give 6 * 7 = 42, which the raiser's object then holds boxed as an int.
    /// </summary>
    public delegate void _CrystalGridEvents_RequestDeferredValueEventHandler(int row, int col, ref object value);
    
    public delegate void _CrystalGridEvents_DrawCellEventHandler(int hDC, int row, int col, CGDrawValueOptions options);
    
    /// <summary>
    /// The notification reaches the handler exactly as the raiser gave it; the grid test's handler
    /// formats it by name as cgcn_BtnLClick.
    /// </summary>
    public delegate void _CrystalGridEvents_CellNotifyEventHandler(int row, int col, CGCellNotification notification);
    
    public delegate void _CrystalGridEvents_PaintingNotifyEventHandler();
    
    public delegate void _CrystalGridEvents_SelectNotifyEventHandler();
    
    public delegate void _CrystalGridEvents_FocusNotifyEventHandler(int row, int col);
    
    public delegate void _CrystalGridEvents_ScrollNotifyEventHandler();
    
    public delegate void _CrystalGridEvents_CellDimensionChangedEventHandler(int row, int col);
    
    /// <summary>
    /// Button, Shift, X and Y reach the handler in this order: the grid test raises (1, 4, 10, 20)
    /// and records "mouse 1 4 10 20".
    /// </summary>
    public delegate void _CrystalGridEvents_MouseDownEventHandler(short Button, short Shift, int X, int Y);
    
    public delegate void _CrystalGridEvents_MouseMoveEventHandler(short Button, short Shift, int X, int Y);
    
    public delegate void _CrystalGridEvents_MouseUpEventHandler(short Button, short Shift, int X, int Y);
    
    /// <summary>
    /// KeyAscii is ref, so the handler may replace the key and the raiser reads the new value: the
    /// example turns 'q' into 'Q', and the test turns 'a' into 'A'.
    /// </summary>
    public delegate void _CrystalGridEvents_KeyPressEventHandler(ref short KeyAscii);
    
    /// <summary>
    /// A handler can change KeyCode for the raiser; Shift is passed by value, so any change a
    /// handler makes to it stays with that handler.
    /// </summary>
    public delegate void _CrystalGridEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    
    public delegate void _CrystalGridEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    
    /// <summary>
    /// The grid's event interface. The grid's provider looks up the connection point by its
    /// identifier in Init.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("857F86E2-6D4C-11D2-A0E2-00A0C9E71419")]
    public interface _CrystalGridEvents {
        
        void RequestDeferredValue(int row, int col, ref object value);
        
        void DrawCell(int hDC, int row, int col, CGDrawValueOptions options);
        
        void CellNotify(int row, int col, CGCellNotification notification);
        
        void PaintingNotify();
        
        void SelectNotify();
        
        void FocusNotify(int row, int col);
        
        void ScrollNotify();
        
        void CellDimensionChanged(int row, int col);
        
        void MouseDown(short Button, short Shift, int X, int Y);
        
        void MouseMove(short Button, short Shift, int X, int Y);
        
        void MouseUp(short Button, short Shift, int X, int Y);
        
        void KeyPress(ref short KeyAscii);
        
        void KeyUp(ref short KeyCode, short Shift);
        
        void KeyDown(ref short KeyCode, short Shift);
    }
    
    /// <summary>
    /// A caller subscribes to the grid's events through this interface; the runtime creates the
    /// provider named here over the grid.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_CrystalGridEvents), typeof(_CrystalGridEvents_EventProvider))]
    public interface _CrystalGridEvents_Event {
        
        event _CrystalGridEvents_RequestDeferredValueEventHandler RequestDeferredValue;
        
        event _CrystalGridEvents_DrawCellEventHandler DrawCell;
        
        event _CrystalGridEvents_CellNotifyEventHandler CellNotify;
        
        /// <summary>
        /// One event can hold several handlers, and a delegate added twice runs twice per raise, as
        /// the grid test finds for PaintingNotify.
        /// </summary>
        event _CrystalGridEvents_PaintingNotifyEventHandler PaintingNotify;
        
        event _CrystalGridEvents_SelectNotifyEventHandler SelectNotify;
        
        event _CrystalGridEvents_FocusNotifyEventHandler FocusNotify;
        
        event _CrystalGridEvents_ScrollNotifyEventHandler ScrollNotify;
        
        event _CrystalGridEvents_CellDimensionChangedEventHandler CellDimensionChanged;
        
        event _CrystalGridEvents_MouseDownEventHandler MouseDown;
        
        event _CrystalGridEvents_MouseMoveEventHandler MouseMove;
        
        event _CrystalGridEvents_MouseUpEventHandler MouseUp;
        
        event _CrystalGridEvents_KeyPressEventHandler KeyPress;
        
        event _CrystalGridEvents_KeyUpEventHandler KeyUp;
        
        event _CrystalGridEvents_KeyDownEventHandler KeyDown;
    }
    
    /// <summary>
    /// Joins each event to the provider's own add and remove methods, which hold the logic.
    /// </summary>
    internal sealed partial class _CrystalGridEvents_EventProvider {
        
        /// <summary>
        /// An explicit implementation, so these events are reachable only through the
        /// _CrystalGridEvents_Event reference that Events returns.
        /// </summary>
        event _CrystalGridEvents_RequestDeferredValueEventHandler _CrystalGridEvents_Event.RequestDeferredValue {
            add {
                this.add_RequestDeferredValue(value);
            }
            remove {
                this.remove_RequestDeferredValue(value);
            }
        }
        
        event _CrystalGridEvents_DrawCellEventHandler _CrystalGridEvents_Event.DrawCell {
            add {
                this.add_DrawCell(value);
            }
            remove {
                this.remove_DrawCell(value);
            }
        }
        
        event _CrystalGridEvents_CellNotifyEventHandler _CrystalGridEvents_Event.CellNotify {
            add {
                this.add_CellNotify(value);
            }
            remove {
                this.remove_CellNotify(value);
            }
        }
        
        event _CrystalGridEvents_PaintingNotifyEventHandler _CrystalGridEvents_Event.PaintingNotify {
            add {
                this.add_PaintingNotify(value);
            }
            remove {
                // Removing a handler that was never added changes nothing, and removing one that
                // was added twice takes off only one of the two, as the grid test shows.
                this.remove_PaintingNotify(value);
            }
        }
        
        event _CrystalGridEvents_SelectNotifyEventHandler _CrystalGridEvents_Event.SelectNotify {
            add {
                this.add_SelectNotify(value);
            }
            remove {
                this.remove_SelectNotify(value);
            }
        }
        
        event _CrystalGridEvents_FocusNotifyEventHandler _CrystalGridEvents_Event.FocusNotify {
            add {
                this.add_FocusNotify(value);
            }
            remove {
                this.remove_FocusNotify(value);
            }
        }
        
        event _CrystalGridEvents_ScrollNotifyEventHandler _CrystalGridEvents_Event.ScrollNotify {
            add {
                this.add_ScrollNotify(value);
            }
            remove {
                this.remove_ScrollNotify(value);
            }
        }
        
        event _CrystalGridEvents_CellDimensionChangedEventHandler _CrystalGridEvents_Event.CellDimensionChanged {
            add {
                this.add_CellDimensionChanged(value);
            }
            remove {
                this.remove_CellDimensionChanged(value);
            }
        }
        
        event _CrystalGridEvents_MouseDownEventHandler _CrystalGridEvents_Event.MouseDown {
            add {
                this.add_MouseDown(value);
            }
            remove {
                this.remove_MouseDown(value);
            }
        }
        
        event _CrystalGridEvents_MouseMoveEventHandler _CrystalGridEvents_Event.MouseMove {
            add {
                this.add_MouseMove(value);
            }
            remove {
                this.remove_MouseMove(value);
            }
        }
        
        event _CrystalGridEvents_MouseUpEventHandler _CrystalGridEvents_Event.MouseUp {
            add {
                this.add_MouseUp(value);
            }
            remove {
                this.remove_MouseUp(value);
            }
        }
        
        event _CrystalGridEvents_KeyPressEventHandler _CrystalGridEvents_Event.KeyPress {
            add {
                this.add_KeyPress(value);
            }
            remove {
                this.remove_KeyPress(value);
            }
        }
        
        event _CrystalGridEvents_KeyUpEventHandler _CrystalGridEvents_Event.KeyUp {
            add {
                this.add_KeyUp(value);
            }
            remove {
                this.remove_KeyUp(value);
            }
        }
        
        event _CrystalGridEvents_KeyDownEventHandler _CrystalGridEvents_Event.KeyDown {
            add {
                this.add_KeyDown(value);
            }
            remove {
                this.remove_KeyDown(value);
            }
        }
        
        /// <summary>
        /// Dispose reaches this. Under the provider's lock it unadvises every sink still listed and
        /// releases the connection point. It lets no exception out, since one thrown on the
        /// finalizer thread ends the process.
        /// </summary>
        ~_CrystalGridEvents_EventProvider() {
            // Enter sits inside the outer try, and the finally pairs it with Exit, so the monitor
            // is let go however the body leaves.
            try {
                // Locks the provider object itself, the same monitor a lock statement on this
                // would take.
                System.Threading.Monitor.Enter(this);
                try {
                    // With no connection point there is nothing to unadvise or release.
                    if ((m_ConnectionPoint != null)) {
                        foreach (_CrystalGridEvents_SinkHelper eSink in m_aEventSinkHelpers) {
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                        }
                        // Released only after the loop, since every Unadvise above goes through
                        // this connection point.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
            finally {
                // Lets go of the monitor taken by Enter above.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    
    /// <summary>
    /// The help manager's interface, which CAHelpManagerClass implements.
    /// </summary>
    public interface ISAHelpManager {
        
        /// <summary>
        /// [In] marks all three arguments as passed to the callee only. guidComponent and pEntries
        /// are passed by reference, and nEntryCount is passed beside them by value.
        /// </summary>
        void AddComponent([System.Runtime.InteropServices.In()] ref System.Guid guidComponent, [System.Runtime.InteropServices.In()] int nEntryCount, [System.Runtime.InteropServices.In()] ref HelpEntry pEntries);
        
        /// <summary>
        /// hwndParent is passed as a 32-bit int and nIDD as a uint.
        /// </summary>
        void ShowHelp([System.Runtime.InteropServices.In()] int hwndParent, [System.Runtime.InteropServices.In()] ref System.Guid guidComponent, [System.Runtime.InteropServices.In()] uint nIDD);
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Interface) hands pSettings to native code as a pointer to the
        /// SRegistryKey interface itself.
        /// </summary>
        void Init([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SRegistryKey pSettings);
        
        void Free();
    }
    
    /// <summary>
    /// Adds nothing to ISAHelpManager, so code typed against either name calls the same four
    /// methods.
    /// </summary>
    public interface CAHelpManager : ISAHelpManager {
    }
    
    /// <summary>
    /// A help entry that the native help manager reads; the managed side reads none of its fields.
    /// </summary>
    public struct HelpEntry {
    }
    
    /// <summary>
    /// The settings that the native help manager reads; the managed side calls none of its members.
    /// </summary>
    public interface SRegistryKey {
    }
}
