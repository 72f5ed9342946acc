/*
 * Declares the COM interop types for a native grid control and a help manager: enums whose integer
 * values cross the COM boundary, a COM-imported help manager class whose methods run natively, and
 * the managed bridge for the grid's outgoing events. Adding a handler to
 * _CrystalGridEvents_EventProvider finds the grid's connection point on first use, creates one
 * _CrystalGridEvents_SinkHelper that holds only that handler, advises it, and stores it with its
 * cookie in a shared list. When the grid raises an event, it calls every advised sink, and each
 * sink forwards the call only if it holds a delegate for that event. Removing a handler unadvises
 * the first matching sink. Removing the last sink releases the connection point, so the next add
 * starts again from Init.
 */
namespace CrystalAnalysisCommonControlsLib
{
    /// <summary>
    /// The GUID attributes tie these enums to their type-library definitions. Their members travel
    /// to and from native code as plain integers, so renumbering a member changes what the other
    /// side reads.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9EC8982D-4625-11D4-9E0F-00902741EE80")]
    public enum CGCellNotification {
        
        /// <summary>
        /// The sink's CellNotify passes one of these values to the handler unchanged, along with
        /// the row and column. Zero is the value an unset field of this type holds.
        /// </summary>
        cgcn_None = 0,
        
        cgcn_LButtonDown = 1,
        
        cgcn_RButtonDown = 2,
        
        cgcn_LButtonDblClk = 3,
        
        cgcn_RButtonDblClk = 4,
        
        /// <summary>
        /// Members 5 to 8 are values distinct from 1 to 4, not bits added to them. A handler that
        /// switches on this enum must list them separately.
        /// </summary>
        cgcn_BtnLButtonDown = 5,
        
        cgcn_BtnRButtonDown = 6,
        
        cgcn_BtnLClick = 7,
        
        cgcn_BtnRClick = 8,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("9EC8982B-4625-11D4-9E0F-00902741EE80")]
    public enum CGFocusMode {
        
        /// <summary>
        /// These values are fixed by the type library; 0, 1 and 2 must keep their numbers for
        /// native code to read them the same way.
        /// </summary>
        cgfm_None = 0,
        
        cgfm_SingleClick = 1,
        
        cgfm_DoubleClick = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("9EC89831-4625-11D4-9E0F-00902741EE80")]
    public enum CGDrawValueOptions {
        
        /// <summary>
        /// The sink's DrawCell passes one of these as its last argument exactly as the grid sent
        /// it. The members are 0, 1 and 2, so there is no defined value for a selected and focused
        /// combination.
        /// </summary>
        cgdvo_Normal = 0,
        
        cgdvo_Selected = 1,
        
        cgdvo_Focused = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("BDAC44F8-6889-4204-B8EE-37C187F3A3A0")]
    public enum CGColumnFormatOptions {
        
        /// <summary>
        /// cgcfo_Default is zero, so a field of this type that is never assigned reads as the
        /// default format.
        /// </summary>
        cgcfo_Default = 0,
        
        cgcfo_DateTime = 1,
        
        cgcfo_DateOnly = 2,
        
        cgcfo_TimeOnly = 3,
        
        cgcfo_Boolean = 4,
        
        cgcfo_Currency = 5,
        
        cgcfo_Percentage = 6,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("9EC89830-4625-11D4-9E0F-00902741EE80")]
    public enum CGButtonFlags {
        
        /// <summary>
        /// Despite the Flags name, the two members are 0 and 1 rather than separate bits, and a
        /// zero value means left alignment.
        /// </summary>
        cgbf_AlignLeft = 0,
        
        cgbf_AlignRight = 1,
    }
    
    /// <summary>
    /// ComImport with this GUID makes new CAHelpManagerClass() create the native COM object
    /// registered under that class id, and FCanCreate marks it as creatable.
    /// ClassInterfaceType.None generates no class interface, so callers reach the object through
    /// ISAHelpManager or CAHelpManager.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E7DB6FCA-F5ED-42F0-8DBE-5B93C1EB1181")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CAHelpManagerClass : ISAHelpManager, CAHelpManager {
        
        /// <summary>
        /// extern with InternalCall means the method has no managed body: the runtime routes the
        /// call to the native object's interface method, and a failing HRESULT comes back as an
        /// exception. pEntries is a single HelpEntry passed by reference, with nEntryCount passed
        /// beside it, so the marshaler hands native code that one value's address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddComponent([System.Runtime.InteropServices.In()] ref System.Guid guidComponent, [System.Runtime.InteropServices.In()] int nEntryCount, [System.Runtime.InteropServices.In()] ref HelpEntry pEntries);
        
        /// <summary>
        /// hwndParent carries a window handle as a 32-bit int, so a caller that holds an IntPtr
        /// must narrow it. guidComponent is marked In, so it is marshaled one way only, into the
        /// native call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([System.Runtime.InteropServices.In()] int hwndParent, [System.Runtime.InteropServices.In()] ref System.Guid guidComponent, [System.Runtime.InteropServices.In()] uint nIDD);
        
        /// <summary>
        /// pSettings is marshaled as an interface pointer, so the object passed in must be
        /// COM-visible and implement SRegistryKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SRegistryKey pSettings);
        
        /// <summary>
        /// Free takes no arguments and returns nothing. Like the other three methods, it runs
        /// entirely inside the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Free();
    }
    
    internal sealed partial class _CrystalGridEvents_EventProvider : _CrystalGridEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and never replaced. Init asks it for the event connection
        /// point each time the provider goes from having no handlers to having one.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink for each handler currently added, across all fourteen events. It is null
        /// before the first add and again after the last removal, which is why every remove checks
        /// it before looping.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Set by Init and cleared when the last sink is removed. Each add tests this field to
        /// decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the caller's lock, on the first add or on the first add after everything was
        /// removed. It replaces the sink list with an empty one, so it may run only when no sinks
        /// are advised. The adds ensure this by calling it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            // The identifier of the outgoing event interface. It must match what the native grid
            // exposes, or FindConnectionPoint will fail.
            System.Guid g = typeof(_CrystalGridEvents).GUID;
            // If this throws, the list is not created and the calling add's finally still releases
            // the lock, so the handler is simply not added.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add follows the same steps: take the lock on this, run Init if no connection point
        /// is held, then give the handler its own sink and Advise it. Every handler gets a separate
        /// native subscription. Adding the same handler twice therefore creates two sinks with two
        /// cookies, and the handler runs twice per event until both are removed.
        /// </summary>
        public void add_RequestDeferredValue(_CrystalGridEvents_RequestDeferredValueEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                // Enter sits inside the try, so once the lock is taken, the finally's Exit
                // releases it on every path, including an exception thrown by Init or Advise.
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                // Advise runs before the sink is stored. If the grid rejects the sink, the
                // exception skips the list insert, so the list never holds a sink that failed to
                // advise.
                m_ConnectionPoint.Advise(eSink, out cookie);
                // The cookie must be kept, because the matching remove identifies the subscription
                // to Unadvise by this number alone.
                eSink.m_dwCookie = cookie;
                // Only this field is set, so this sink forwards RequestDeferredValue and drops the
                // other thirteen events that the grid also delivers to it.
                eSink.m_RequestDeferredValueDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first sink whose RequestDeferredValue delegate equals the handler, removes it
        /// from the list and unadvises its cookie. Delegate Equals compares target and method, so a
        /// new delegate built from the same method on the same object still matches. A handler that
        /// was never added, or was already removed, matches nothing, and the call returns without
        /// changing anything.
        /// </summary>
        public void remove_RequestDeferredValue(_CrystalGridEvents_RequestDeferredValueEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Sinks made for other events hold null in this field and are skipped, so
                        // only RequestDeferredValue subscriptions can match here.
                        if (((eSink.m_RequestDeferredValueDelegate != null) 
                                    && eSink.m_RequestDeferredValueDelegate.Equals(handler))) {
                            // Removing from the list inside the loop works because break follows
                            // immediately. The loop bound was captured before the removal and is
                            // never used again.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The sink leaves the list before Unadvise runs. If Unadvise throws,
                            // the sink is already gone from the list and the finally still
                            // releases the lock.
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            // eventCount is the count taken before the removal, so a value of 1
                            // means the list is now empty. Example: with two sinks, the first
                            // removal sees 2 and keeps the connection point; the second sees 1 and
                            // releases it.
                            if ((eventCount == 1)) {
                                // Releasing the wrapper and nulling both fields returns the
                                // provider to its unused state, so the next add of any event runs
                                // Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler that was added twice
                            // needs two removes.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Same steps as the other adds, with the handler stored in m_DrawCellDelegate. Until the
        /// matching remove runs, this sink stays advised and receives every event the grid raises.
        /// </summary>
        public void add_DrawCell(_CrystalGridEvents_DrawCellEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                // The delegate is stored after Advise, so a DrawCell that reaches the sink between
                // these two lines finds a null field and is dropped.
                eSink.m_DrawCellDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with the list [A: DrawCell h, B: MouseDown, C: DrawCell h], removing h matches
        /// A at index 0, unadvises A's cookie and stops. eventCount is 3, so the connection point
        /// stays, and C stays advised.
        /// </summary>
        public void remove_DrawCell(_CrystalGridEvents_DrawCellEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_DrawCellDelegate != null) 
                                    && eSink.m_DrawCellDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// The handler later receives a row, a column and a CGCellNotification. How the handler is
        /// registered does not depend on the event, apart from which sink field is filled.
        /// </summary>
        public void add_CellNotify(_CrystalGridEvents_CellNotifyEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_CellNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// eventCount counts sinks for every event, not just CellNotify. Example: with one
        /// CellNotify sink and one MouseMove sink, this removal sees 2, so the connection point
        /// stays open for MouseMove.
        /// </summary>
        public void remove_CellNotify(_CrystalGridEvents_CellNotifyEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_CellNotifyDelegate != null) 
                                    && eSink.m_CellNotifyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// PaintingNotify has no arguments, so the sink made here relays only the fact that the
        /// event was raised.
        /// </summary>
        public void add_PaintingNotify(_CrystalGridEvents_PaintingNotifyEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_PaintingNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If called before any add, m_aEventSinkHelpers is null and the method only takes and
        /// releases the lock.
        /// </summary>
        public void remove_PaintingNotify(_CrystalGridEvents_PaintingNotifyEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_PaintingNotifyDelegate != null) 
                                    && eSink.m_PaintingNotifyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Like every add and remove, this locks the provider instance itself, so it runs one at a
        /// time with all other adds and removes on the same provider.
        /// </summary>
        public void add_SelectNotify(_CrystalGridEvents_SelectNotifyEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_SelectNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching uses only the delegate. The cookie passed to Unadvise comes from the matched
        /// sink, so two identical handlers are removed in the order they were added.
        /// </summary>
        public void remove_SelectNotify(_CrystalGridEvents_SelectNotifyEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_SelectNotifyDelegate != null) 
                                    && eSink.m_SelectNotifyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Init is needed only while m_ConnectionPoint is null. Otherwise, adding a handler costs
        /// one Advise and one list insert.
        /// </summary>
        public void add_FocusNotify(_CrystalGridEvents_FocusNotifyEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_FocusNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A FocusNotify sink can be removed only here, because the other removes test different
        /// delegate fields.
        /// </summary>
        public void remove_FocusNotify(_CrystalGridEvents_FocusNotifyEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_FocusNotifyDelegate != null) 
                                    && eSink.m_FocusNotifyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// ScrollNotify has no arguments, so the handler learns only that the event happened.
        /// </summary>
        public void add_ScrollNotify(_CrystalGridEvents_ScrollNotifyEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_ScrollNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with three sinks of mixed events, removing this one sees eventCount 3 and
        /// leaves two sinks and the open connection point.
        /// </summary>
        public void remove_ScrollNotify(_CrystalGridEvents_ScrollNotifyEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_ScrollNotifyDelegate != null) 
                                    && eSink.m_ScrollNotifyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// The sink passes the row and column by value, so the handler cannot send anything back to
        /// the grid through this event.
        /// </summary>
        public void add_CellDimensionChanged(_CrystalGridEvents_CellDimensionChangedEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_CellDimensionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After a successful match, the connection point is released only if this was the last
        /// sink of any event.
        /// </summary>
        public void remove_CellDimensionChanged(_CrystalGridEvents_CellDimensionChangedEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_CellDimensionChangedDelegate != null) 
                                    && eSink.m_CellDimensionChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// MouseDown, MouseMove and MouseUp share one signature, but each needs its own add. Which
        /// sink field is filled decides which event the handler receives.
        /// </summary>
        public void add_MouseDown(_CrystalGridEvents_MouseDownEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Once this Unadvise returns, only this sink's subscription has ended. Sinks for the same
        /// method on MouseMove or MouseUp are separate entries and keep theirs.
        /// </summary>
        public void remove_MouseDown(_CrystalGridEvents_MouseDownEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_MouseDownDelegate != null) 
                                    && eSink.m_MouseDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Every advised sink, whatever its event, receives each MouseMove call from the grid. Only
        /// sinks whose MouseMove field is set forward it to a handler.
        /// </summary>
        public void add_MouseMove(_CrystalGridEvents_MouseMoveEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The search stops at the first MouseMove sink whose delegate equals the handler. Later
        /// duplicates stay advised.
        /// </summary>
        public void remove_MouseMove(_CrystalGridEvents_MouseMoveEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_MouseMoveDelegate != null) 
                                    && eSink.m_MouseMoveDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Same steps as the other adds, with the handler stored in m_MouseUpDelegate.
        /// </summary>
        public void add_MouseUp(_CrystalGridEvents_MouseUpEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When the list empties here, both m_aEventSinkHelpers and m_ConnectionPoint become null
        /// together, which the next add relies on to re-run Init.
        /// </summary>
        public void remove_MouseUp(_CrystalGridEvents_MouseUpEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_MouseUpDelegate != null) 
                                    && eSink.m_MouseUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// KeyPress passes its key by reference through the sink, so a change the handler makes
        /// goes back to the native caller.
        /// </summary>
        public void add_KeyPress(_CrystalGridEvents_KeyPressEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_KeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A KeyPress handler removed here stops receiving calls for that subscription. Sinks for
        /// other key events are untouched.
        /// </summary>
        public void remove_KeyPress(_CrystalGridEvents_KeyPressEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_KeyPressDelegate != null) 
                                    && eSink.m_KeyPressDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// KeyUp and KeyDown share a signature but use separate sink fields, so adding to one does
        /// not subscribe the handler to the other.
        /// </summary>
        public void add_KeyUp(_CrystalGridEvents_KeyUpEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_KeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching checks m_KeyUpDelegate only, so a KeyDown sink holding the same handler is
        /// never removed here.
        /// </summary>
        public void remove_KeyUp(_CrystalGridEvents_KeyUpEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_KeyUpDelegate != null) 
                                    && eSink.m_KeyUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        
        /// <summary>
        /// Same steps as the other adds, with the handler stored in m_KeyDownDelegate.
        /// </summary>
        public void add_KeyDown(_CrystalGridEvents_KeyDownEventHandler handler) {
            _CrystalGridEvents_SinkHelper eSink;
            int cookie;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eSink = new _CrystalGridEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(eSink, out cookie);
                eSink.m_dwCookie = cookie;
                eSink.m_KeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(eSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// As in every remove, the lock is released in the finally even if Unadvise or
        /// ReleaseComObject throws.
        /// </summary>
        public void remove_KeyDown(_CrystalGridEvents_KeyDownEventHandler handler) {
            int eventCount;
            int index;
            _CrystalGridEvents_SinkHelper eSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    eventCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < eventCount); index = (index + 1)) {
                        eSink = ((_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eSink.m_KeyDownDelegate != null) 
                                    && eSink.m_KeyDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
                            if ((eventCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException unless container is a COM object that exposes
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public _CrystalGridEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// MethodInfo.Invoke on the virtual Finalize dispatches to this instance's most-derived
        /// override, so that finalization runs now. SuppressFinalize then stops the collector from
        /// running it a second time.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The sink that the grid's provider advises, one per added handler. Only the delegate of the
    /// event it was made for is set, so every other event is dropped.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _CrystalGridEvents_SinkHelper : _CrystalGridEvents {
        
        /// <summary>
        /// Public so the provider can set it directly after construction. While it is null,
        /// RequestDeferredValue calls to this sink are dropped.
        /// </summary>
        public _CrystalGridEvents_RequestDeferredValueEventHandler m_RequestDeferredValueDelegate;
        
        public _CrystalGridEvents_DrawCellEventHandler m_DrawCellDelegate;
        
        public _CrystalGridEvents_CellNotifyEventHandler m_CellNotifyDelegate;
        
        public _CrystalGridEvents_PaintingNotifyEventHandler m_PaintingNotifyDelegate;
        
        public _CrystalGridEvents_SelectNotifyEventHandler m_SelectNotifyDelegate;
        
        public _CrystalGridEvents_FocusNotifyEventHandler m_FocusNotifyDelegate;
        
        public _CrystalGridEvents_ScrollNotifyEventHandler m_ScrollNotifyDelegate;
        
        public _CrystalGridEvents_CellDimensionChangedEventHandler m_CellDimensionChangedDelegate;
        
        public _CrystalGridEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        public _CrystalGridEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _CrystalGridEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _CrystalGridEvents_KeyPressEventHandler m_KeyPressDelegate;
        
        public _CrystalGridEvents_KeyUpEventHandler m_KeyUpDelegate;
        
        public _CrystalGridEvents_KeyDownEventHandler m_KeyDownDelegate;
        
        /// <summary>
        /// Holds the connection-point cookie returned by Advise; the provider passes it back to
        /// Unadvise. It stays 0 until the provider stores the cookie.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only this assembly can create sinks. Every delegate starts null, matching
        /// the field defaults, so a new sink forwards nothing until the provider fills one field.
        /// </summary>
        internal _CrystalGridEvents_SinkHelper() {
            m_dwCookie = 0;
            m_RequestDeferredValueDelegate = null;
            m_DrawCellDelegate = null;
            m_CellNotifyDelegate = null;
            m_PaintingNotifyDelegate = null;
            m_SelectNotifyDelegate = null;
            m_FocusNotifyDelegate = null;
            m_ScrollNotifyDelegate = null;
            m_CellDimensionChangedDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyDownDelegate = null;
        }
        
        /// <summary>
        /// value is passed by reference: the handler fills it and the native caller reads it back.
        /// With no handler, value returns exactly as the grid passed it in.
        /// </summary>
        public void RequestDeferredValue(int row, int col, ref object value) {
            if ((m_RequestDeferredValueDelegate != null)) {
                m_RequestDeferredValueDelegate(row, col, ref value);
            }
        }
        
        /// <summary>
        /// hDC arrives as a 32-bit int and is passed on with the row, column and options unchanged.
        /// </summary>
        public void DrawCell(int hDC, int row, int col, CGDrawValueOptions options) {
            if ((m_DrawCellDelegate != null)) {
                m_DrawCellDelegate(hDC, row, col, options);
            }
        }
        
        /// <summary>
        /// The notification value reaches the handler exactly as the grid sent it, with no mapping.
        /// </summary>
        public void CellNotify(int row, int col, CGCellNotification notification) {
            if ((m_CellNotifyDelegate != null)) {
                m_CellNotifyDelegate(row, col, notification);
            }
        }
        
        /// <summary>
        /// Takes no arguments. With no handler set, the call returns at once.
        /// </summary>
        public void PaintingNotify() {
            if ((m_PaintingNotifyDelegate != null)) {
                m_PaintingNotifyDelegate();
            }
        }
        
        /// <summary>
        /// Forwards only if this sink was created by add_SelectNotify.
        /// </summary>
        public void SelectNotify() {
            if ((m_SelectNotifyDelegate != null)) {
                m_SelectNotifyDelegate();
            }
        }
        
        /// <summary>
        /// The row and column pass straight through to the handler by value.
        /// </summary>
        public void FocusNotify(int row, int col) {
            if ((m_FocusNotifyDelegate != null)) {
                m_FocusNotifyDelegate(row, col);
            }
        }
        
        /// <summary>
        /// Only a sink created by add_ScrollNotify has this field set.
        /// </summary>
        public void ScrollNotify() {
            if ((m_ScrollNotifyDelegate != null)) {
                m_ScrollNotifyDelegate();
            }
        }
        
        /// <summary>
        /// The row and column are forwarded unchanged; nothing is returned to the grid.
        /// </summary>
        public void CellDimensionChanged(int row, int col) {
            if ((m_CellDimensionChangedDelegate != null)) {
                m_CellDimensionChangedDelegate(row, col);
            }
        }
        
        /// <summary>
        /// Button and Shift arrive as 16-bit shorts and X and Y as ints, and all four are forwarded
        /// untouched. No conversion to managed mouse types happens here.
        /// </summary>
        public void MouseDown(short Button, short Shift, int X, int Y) {
            if ((m_MouseDownDelegate != null)) {
                m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }
        
        /// <summary>
        /// Called for each mouse move on every advised sink, but only a sink with a MouseMove
        /// delegate does any work.
        /// </summary>
        public void MouseMove(short Button, short Shift, int X, int Y) {
            if ((m_MouseMoveDelegate != null)) {
                m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }
        
        /// <summary>
        /// Has the same argument layout as MouseDown and is forwarded the same way.
        /// </summary>
        public void MouseUp(short Button, short Shift, int X, int Y) {
            if ((m_MouseUpDelegate != null)) {
                m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }
        
        /// <summary>
        /// Because KeyAscii is passed by reference, a value the handler assigns is what the native
        /// caller sees after the call.
        /// </summary>
        public void KeyPress(ref short KeyAscii) {
            if ((m_KeyPressDelegate != null)) {
                m_KeyPressDelegate(ref KeyAscii);
            }
        }
        
        /// <summary>
        /// KeyCode is passed by reference and Shift by value, so a handler can rewrite the key code
        /// but not the shift state that the caller sees.
        /// </summary>
        public void KeyUp(ref short KeyCode, short Shift) {
            if ((m_KeyUpDelegate != null)) {
                m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }
        
        /// <summary>
        /// Mirrors KeyUp: with no handler, KeyCode returns to the grid unchanged.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift) {
            if ((m_KeyDownDelegate != null)) {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }
    }
}
