/*
 * Declares the managed side of four native event interfaces: the sink interfaces a control calls,
 * the delegate types handlers take, and the _Event interfaces a caller subscribes through. Each
 * _Event interface's ComEventInterface attribute pairs it with a sink interface and a provider
 * class, and the provider's explicit event accessors hand every add and remove to its add_ and
 * remove_ methods. A raise on the control calls a sink, which reaches the matching handler, and
 * ref arguments carry the handler's values back to the raiser. Each provider's finalizer undoes
 * the advises still listed.
 */
using System;
using System.Runtime.InteropServices;

namespace CrystalAnalysisCommonControlsLib
{
	// The native controls define these values; the managed side names none of them.
	public enum LinkEditorContext
	{
	}

	/// <summary>
	/// Having no members, values of this type exist only as casts from int, such as
	/// (CaValueGridControlContext)0 in the value-grid test, and they pass to handlers unchanged.
	/// </summary>
	public enum CaValueGridControlContext
	{
	}

	/// <summary>
	/// The value-grid test casts 3 to this type, and its handler compares (int)buttonId with 3.
	/// </summary>
	public enum CaValueGridToolbarButtonIDEnum
	{
	}

	/// <summary>
	/// Takes the same arguments, in the same order, as the sink method of the same name.
	/// </summary>
	public delegate void _ILinkEditorEvents_OnContextMenuEventHandler(int xPos, int yPos, LinkEditorContext context);

	public delegate void _ILinkEditorEvents_OnSelectionChangeEventHandler();

	public delegate void _ILinkEditorEvents_OnDoubleClickEventHandler(LinkEditorContext context);

	public delegate void _IRecentFilesEvents_OnListChangedEventHandler();

	/// <summary>
	/// As an out parameter, suppressMenu must be assigned by every handler before it returns.
	/// </summary>
	public delegate void _ISAValueGridControlEvents_OnContextMenuEventHandler(int xPos, int yPos, CaValueGridControlContext context, out bool suppressMenu);

	public delegate void _ISAValueGridControlEvents_OnSelectionChangedEventHandler();

	public delegate void _ISAValueGridControlEvents_OnDoubleClickedEventHandler(CaValueGridControlContext context);

	/// <summary>
	/// Same out pairing as OnContextMenu: a handler that sets suppressProcessing to true hands true
	/// back to the control.
	/// </summary>
	public delegate void _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler(CaValueGridToolbarButtonIDEnum buttonId, out bool suppressProcessing);

	public delegate void _ISAValueGridControlEvents_MouseDownEventHandler(short Button, short Shift, int X, int Y);

	public delegate void _ISAValueGridControlEvents_MouseMoveEventHandler(short Button, short Shift, int X, int Y);

	public delegate void _ISAValueGridControlEvents_MouseUpEventHandler(short Button, short Shift, int X, int Y);

	/// <summary>
	/// KeyCode is ref, so a handler can change it for the control: the test's handler adds Shift 2
	/// to 65 and the raiser reads 67. Shift is passed by value and cannot be changed this way.
	/// </summary>
	public delegate void _ISAValueGridControlEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

	public delegate void _ISAValueGridControlEvents_KeyPressEventHandler(ref short KeyAscii);

	public delegate void _ISAValueGridControlEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

	/// <summary>
	/// The sink interfaces carry the identifiers of the native event interfaces. Each provider's
	/// Init looks up the connection point by its sink interface's identifier.
	/// </summary>
	[Guid("F82E5841-87F1-11D3-9DB1-00902741EE80")]
	public interface _ILinkEditorEvents
	{
		void OnContextMenu(int xPos, int yPos, LinkEditorContext context);

		void OnSelectionChange();

		void OnDoubleClick(LinkEditorContext context);
	}

	/// <summary>
	/// Declares no methods, and its _Event interface declares no events, so nothing can be raised
	/// to a handler through it.
	/// </summary>
	[Guid("3DC5EDBF-A959-4CC9-9042-72449DCFC2DC")]
	public interface _IItemEditEvents
	{
	}

	[Guid("DC651B43-0E9A-11D4-8CF0-00A0C9E71919")]
	public interface _IRecentFilesEvents
	{
		void OnListChanged();
	}

	/// <summary>
	/// No identifier is known for this interface, so it declares none.
	/// </summary>
	public interface _ISAValueGridControlEvents
	{
		/// <summary>
		/// Here suppressMenu is ref while the delegate's is out. The raiser passes its own variable
		/// and, after Raise returns, reads what the handler assigned: in the value-grid test, x 5
		/// &gt; y 1, so the raiser's false becomes true.
		/// </summary>
		void OnContextMenu(int xPos, int yPos, CaValueGridControlContext context, ref bool suppressMenu);

		void OnSelectionChanged();

		void OnDoubleClicked(CaValueGridControlContext context);

		/// <summary>
		/// The test raises with button 3, and its handler sets suppressProcessing when
		/// (int)buttonId == 3, so the raiser's false becomes true.
		/// </summary>
		void OnToolbarButtonClicked(CaValueGridToolbarButtonIDEnum buttonId, ref bool suppressProcessing);

		void MouseDown(short Button, short Shift, int X, int Y);

		void MouseMove(short Button, short Shift, int X, int Y);

		void MouseUp(short Button, short Shift, int X, int Y);

		void KeyDown(ref short KeyCode, short Shift);

		void KeyPress(ref short KeyAscii);

		void KeyUp(ref short KeyCode, short Shift);
	}

	/// <summary>
	/// A caller subscribes through this interface. The runtime creates the provider named here
	/// over the control, and the provider advises one sink per handler.
	/// </summary>
	[ComEventInterface(typeof(_ILinkEditorEvents), typeof(_ILinkEditorEvents_EventProvider))]
	public interface _ILinkEditorEvents_Event
	{
		/// <summary>
		/// The link-editor test adds one handler to each of these three events and finds that each
		/// raise reaches only its own event's handler.
		/// </summary>
		event _ILinkEditorEvents_OnContextMenuEventHandler OnContextMenu;

		event _ILinkEditorEvents_OnSelectionChangeEventHandler OnSelectionChange;

		event _ILinkEditorEvents_OnDoubleClickEventHandler OnDoubleClick;
	}

	/// <summary>
	/// A provider for this interface can be created, but it offers no events to subscribe to.
	/// </summary>
	[ComEventInterface(typeof(_IItemEditEvents), typeof(_IItemEditEvents_EventProvider))]
	public interface _IItemEditEvents_Event
	{
	}

	[ComEventInterface(typeof(_IRecentFilesEvents), typeof(_IRecentFilesEvents_EventProvider))]
	public interface _IRecentFilesEvents_Event
	{
		/// <summary>
		/// The recent-files test shows that a handler added here runs once per raise and stops
		/// running once the provider is disposed.
		/// </summary>
		event _IRecentFilesEvents_OnListChangedEventHandler OnListChanged;
	}

	[ComEventInterface(typeof(_ISAValueGridControlEvents), typeof(_ISAValueGridControlEvents_EventProvider))]
	public interface _ISAValueGridControlEvents_Event
	{
		event _ISAValueGridControlEvents_OnContextMenuEventHandler OnContextMenu;

		event _ISAValueGridControlEvents_OnSelectionChangedEventHandler OnSelectionChanged;

		event _ISAValueGridControlEvents_OnDoubleClickedEventHandler OnDoubleClicked;

		event _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler OnToolbarButtonClicked;

		event _ISAValueGridControlEvents_MouseDownEventHandler MouseDown;

		event _ISAValueGridControlEvents_MouseMoveEventHandler MouseMove;

		event _ISAValueGridControlEvents_MouseUpEventHandler MouseUp;

		event _ISAValueGridControlEvents_KeyDownEventHandler KeyDown;

		event _ISAValueGridControlEvents_KeyPressEventHandler KeyPress;

		event _ISAValueGridControlEvents_KeyUpEventHandler KeyUp;
	}

	/// <summary>
	/// The events are joined to the add and remove methods, which hold the logic. The finalizer,
	/// which Dispose reaches, unadvises every sink still listed and releases the connection point.
	/// It lets no exception out, since one thrown on the finalizer thread ends the process.
	/// </summary>
	internal sealed partial class _ILinkEditorEvents_EventProvider
	{
		/// <summary>
		/// An explicit implementation, so the event is reachable only through an
		/// _ILinkEditorEvents_Event reference, which is the type Events returns.
		/// </summary>
		event _ILinkEditorEvents_OnContextMenuEventHandler _ILinkEditorEvents_Event.OnContextMenu
		{
			add { add_OnContextMenu(value); }
			remove { remove_OnContextMenu(value); }
		}

		event _ILinkEditorEvents_OnSelectionChangeEventHandler _ILinkEditorEvents_Event.OnSelectionChange
		{
			add { add_OnSelectionChange(value); }
			remove { remove_OnSelectionChange(value); }
		}

		event _ILinkEditorEvents_OnDoubleClickEventHandler _ILinkEditorEvents_Event.OnDoubleClick
		{
			add { add_OnDoubleClick(value); }
			remove { remove_OnDoubleClick(value); }
		}

		~_ILinkEditorEvents_EventProvider()
		{
			// Holding the provider's own monitor keeps this walk from running alongside other code
			// that locks the provider.
			lock (this)
			{
				try
				{
					// With no connection point there is nothing to unadvise or release.
					if (m_ConnectionPoint != null)
					{
						foreach (_ILinkEditorEvents_SinkHelper eSink in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						}
						// Released only after the loop, since every Unadvise above goes through
						// this connection point.
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}

	internal sealed partial class _IItemEditEvents_EventProvider
	{
		/// <summary>
		/// Takes the same steps as the link-editor provider's finalizer.
		/// </summary>
		~_IItemEditEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IItemEditEvents_SinkHelper eSink in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}

	internal sealed partial class _IRecentFilesEvents_EventProvider
	{
		event _IRecentFilesEvents_OnListChangedEventHandler _IRecentFilesEvents_Event.OnListChanged
		{
			add { add_OnListChanged(value); }
			remove { remove_OnListChanged(value); }
		}

		~_IRecentFilesEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IRecentFilesEvents_SinkHelper eSink in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}

	internal sealed partial class _ISAValueGridControlEvents_EventProvider
	{
		event _ISAValueGridControlEvents_OnContextMenuEventHandler _ISAValueGridControlEvents_Event.OnContextMenu
		{
			add { add_OnContextMenu(value); }
			remove { remove_OnContextMenu(value); }
		}

		event _ISAValueGridControlEvents_OnSelectionChangedEventHandler _ISAValueGridControlEvents_Event.OnSelectionChanged
		{
			add { add_OnSelectionChanged(value); }
			remove { remove_OnSelectionChanged(value); }
		}

		event _ISAValueGridControlEvents_OnDoubleClickedEventHandler _ISAValueGridControlEvents_Event.OnDoubleClicked
		{
			add { add_OnDoubleClicked(value); }
			remove { remove_OnDoubleClicked(value); }
		}

		event _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler _ISAValueGridControlEvents_Event.OnToolbarButtonClicked
		{
			add { add_OnToolbarButtonClicked(value); }
			remove { remove_OnToolbarButtonClicked(value); }
		}

		event _ISAValueGridControlEvents_MouseDownEventHandler _ISAValueGridControlEvents_Event.MouseDown
		{
			add { add_MouseDown(value); }
			remove { remove_MouseDown(value); }
		}

		event _ISAValueGridControlEvents_MouseMoveEventHandler _ISAValueGridControlEvents_Event.MouseMove
		{
			add { add_MouseMove(value); }
			remove { remove_MouseMove(value); }
		}

		event _ISAValueGridControlEvents_MouseUpEventHandler _ISAValueGridControlEvents_Event.MouseUp
		{
			add { add_MouseUp(value); }
			remove { remove_MouseUp(value); }
		}

		event _ISAValueGridControlEvents_KeyDownEventHandler _ISAValueGridControlEvents_Event.KeyDown
		{
			add { add_KeyDown(value); }
			remove { remove_KeyDown(value); }
		}

		event _ISAValueGridControlEvents_KeyPressEventHandler _ISAValueGridControlEvents_Event.KeyPress
		{
			add { add_KeyPress(value); }
			remove { remove_KeyPress(value); }
		}

		event _ISAValueGridControlEvents_KeyUpEventHandler _ISAValueGridControlEvents_Event.KeyUp
		{
			add { add_KeyUp(value); }
			remove { remove_KeyUp(value); }
		}

		/// <summary>
		/// Takes the same steps as the other providers' finalizers, over this provider's sink
		/// helpers.
		/// </summary>
		~_ISAValueGridControlEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_ISAValueGridControlEvents_SinkHelper eSink in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
