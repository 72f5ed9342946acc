/*
 * Connects COM connection-point events from four event interfaces to .NET delegates. Each provider
 * wraps a COM object as an IConnectionPointContainer. The first handler added looks up the
 * connection point matching the event interface's GUID, and every handler added after that gets
 * its own new sink object, advised on that point, with the returned cookie stored in the sink. The
 * COM source then calls the sink's interface methods, and each sink forwards only to the one
 * delegate it holds, skipping fields that are null. Removing a handler unadvises its sink, and
 * removing the last sink releases the connection point and clears the list, so a later add
 * connects again from scratch; add and remove on one provider run under a lock on that provider.
 */
using System;
using System.Runtime.InteropServices;

namespace CrystalAnalysisCommonControlsLib
{
	/// <summary>
	/// With ClassInterfaceType.None, COM callers reach this sink only through the
	/// _ILinkEditorEvents interface it implements, and FHidden marks it as hidden in the type
	/// library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ILinkEditorEvents_SinkHelper : _ILinkEditorEvents
	{
		/// <summary>
		/// A sink is created for one subscription, so the provider sets only the delegate field for
		/// that event and the other two stay null on this instance.
		/// </summary>
		public _ILinkEditorEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;

		public _ILinkEditorEvents_OnSelectionChangeEventHandler m_OnSelectionChangeDelegate;

		public _ILinkEditorEvents_OnDoubleClickEventHandler m_OnDoubleClickDelegate;

		/// <summary>
		/// Set by the provider from the cookie that Advise returns, and later passed to Unadvise to
		/// detach exactly this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Called by the COM source on every advised sink. Sinks made for other events hold a null
		/// delegate here and do nothing.
		/// </summary>
		public void OnContextMenu(int xPos, int yPos, LinkEditorContext context)
		{
			if (m_OnContextMenuDelegate != null)
			{
				m_OnContextMenuDelegate(xPos, yPos, context);
			}
		}

		public void OnSelectionChange()
		{
			if (m_OnSelectionChangeDelegate != null)
			{
				m_OnSelectionChangeDelegate();
			}
		}

		/// <summary>
		/// Same forwarding rule: the context goes to the delegate only when this sink was created
		/// for the double-click event.
		/// </summary>
		public void OnDoubleClick(LinkEditorContext context)
		{
			if (m_OnDoubleClickDelegate != null)
			{
				m_OnDoubleClickDelegate(context);
			}
		}

		/// <summary>
		/// The constructor is internal, so only providers in this assembly create sinks. The cookie
		/// and delegates stay zero and null until the provider fills them after Advise.
		/// </summary>
		internal _ILinkEditorEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnContextMenuDelegate = null;
			m_OnSelectionChangeDelegate = null;
			m_OnDoubleClickDelegate = null;
		}
	}

	internal sealed partial class _ILinkEditorEvents_EventProvider : _ILinkEditorEvents_Event, IDisposable
	{
		/// <summary>
		/// The wrapped COM object, cast once in the constructor and used only by Init to look up
		/// the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds the sinks for every event of this interface in one list, in the order they were
		/// added. It is null before the first add and again after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected. Each add checks this field to decide whether Init must run
		/// first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Init sets the connection point and a fresh sink list together, so after it returns both
		/// are non-null.
		/// </summary>
		private void Init()
		{
			// The interface type's GUID selects which of the container's connection points is
			// requested.
			Guid guid = typeof(_ILinkEditorEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink, so the same handler added twice gives two sinks, two
		/// cookies and two calls per event.
		/// </summary>
		public void add_OnContextMenu(_ILinkEditorEvents_OnContextMenuEventHandler Handler)
		{
			// Locking the provider keeps the lazy Init, Advise and list update from interleaving
			// with another add or remove on this provider.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ILinkEditorEvents_SinkHelper eSink = new _ILinkEditorEvents_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the handler is stored. Any call that reaches the sink in
				// between finds a null delegate and is skipped.
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnContextMenuDelegate = Handler;
				// The list keeps the sink reachable, so a later remove can find it by its delegate
				// and use its cookie.
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Removes at most one subscription: the first sink, in list order, whose context-menu
		/// delegate equals the handler. A handler that was never added leaves everything unchanged.
		/// </summary>
		public void remove_OnContextMenu(_ILinkEditorEvents_OnContextMenuEventHandler Handler)
		{
			lock (this)
			{
				// Null when nothing has been added yet or every sink has been removed, so there is
				// nothing to detach.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// The count covers sinks for all three events, not just context-menu sinks. With
				// one context-menu sink and one selection sink, count is 2, and removing either
				// one keeps the connection point.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ILinkEditorEvents_SinkHelper eSink = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate equality compares target and method, so a new delegate wrapping the
					// same method on the same object still matches.
					if (eSink.m_OnContextMenuDelegate != null && eSink.m_OnContextMenuDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvising with the stored cookie stops the COM source from calling this
						// sink.
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						// The count was read before RemoveAt, so a value of 1 means the list is
						// now empty. For example, one sink gives count 1, it is removed, and the
						// connection point is released.
						if (count <= 1)
						{
							// Releasing the connection point and nulling both fields returns the
							// provider to its unconnected state, so the next add runs Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stopping after the first match keeps duplicates subscribed. It also
						// means the loop never indexes the shortened list with the old count.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as add_OnContextMenu, except the new sink carries only the selection-change
		/// delegate.
		/// </summary>
		public void add_OnSelectionChange(_ILinkEditorEvents_OnSelectionChangeEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ILinkEditorEvents_SinkHelper eSink = new _ILinkEditorEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnSelectionChangeDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Matches on the selection-change delegate only. A context-menu sink wrapping the same
		/// method is never removed here.
		/// </summary>
		public void remove_OnSelectionChange(_ILinkEditorEvents_OnSelectionChangeEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ILinkEditorEvents_SinkHelper eSink = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnSelectionChangeDelegate != null && eSink.m_OnSelectionChangeDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, with the new sink carrying only the double-click delegate.
		/// </summary>
		public void add_OnDoubleClick(_ILinkEditorEvents_OnDoubleClickEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ILinkEditorEvents_SinkHelper eSink = new _ILinkEditorEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnDoubleClickDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same lookup and teardown rules as remove_OnContextMenu, applied to the double-click
		/// delegate.
		/// </summary>
		public void remove_OnDoubleClick(_ILinkEditorEvents_OnDoubleClickEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ILinkEditorEvents_SinkHelper eSink = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnDoubleClickDelegate != null && eSink.m_OnDoubleClickDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Only casts the object. A value that does not implement IConnectionPointContainer throws
		/// InvalidCastException here, and no COM call happens until the first add.
		/// </summary>
		public _ILinkEditorEvents_EventProvider(object RCWToWrap)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWToWrap;
		}

		/// <summary>
		/// Dispose does not unadvise sinks or release the connection point itself.
		/// </summary>
		public void Dispose()
		{
			// Invokes Finalize through reflection on this instance. Because Finalize is virtual,
			// the call reaches the most derived override for this object.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Suppressing finalization keeps the garbage collector from running the finalizer
			// again after it has already run here.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The item-edit sink keeps only a cookie and has no delegate fields, so it forwards nothing to
	/// .NET handlers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IItemEditEvents_SinkHelper : _IItemEditEvents
	{
		public int m_dwCookie;

		internal _IItemEditEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IItemEditEvents_EventProvider : _IItemEditEvents_Event, IDisposable
	{
		/// <summary>
		/// Same role as in the link-editor provider: the container is cast in the constructor and
		/// read only by Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point by the GUID of _IItemEditEvents and starts an empty sink
		/// list, both at once.
		/// </summary>
		private void Init()
		{
			Guid guid = typeof(_IItemEditEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// The cast fails with InvalidCastException for an object that is not a connection-point
		/// container.
		/// </summary>
		public _IItemEditEvents_EventProvider(object RCWToWrap)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWToWrap;
		}

		/// <summary>
		/// Same reflection-based finalize followed by SuppressFinalize as the other providers.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IRecentFilesEvents_SinkHelper : _IRecentFilesEvents
	{
		/// <summary>
		/// The only delegate this sink can hold. It stays null until the provider's add sets it
		/// after Advise.
		/// </summary>
		public _IRecentFilesEvents_OnListChangedEventHandler m_OnListChangedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// Takes no arguments and forwards the notification only when a delegate is present.
		/// </summary>
		public void OnListChanged()
		{
			if (m_OnListChangedDelegate != null)
			{
				m_OnListChangedDelegate();
			}
		}

		/// <summary>
		/// Internal construction, with the cookie at zero and no handler attached until the
		/// provider fills them.
		/// </summary>
		internal _IRecentFilesEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnListChangedDelegate = null;
		}
	}

	internal sealed partial class _IRecentFilesEvents_EventProvider : _IRecentFilesEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds the recent-files sinks. It is null while the provider is unconnected.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for _IRecentFilesEvents and creates the sink list together
		/// with it.
		/// </summary>
		private void Init()
		{
			Guid guid = typeof(_IRecentFilesEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Connects on first use, then advises a new sink per call and stores the cookie and
		/// handler on it.
		/// </summary>
		public void add_OnListChanged(_IRecentFilesEvents_OnListChangedEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRecentFilesEvents_SinkHelper eSink = new _IRecentFilesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnListChangedDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Removes the first sink whose delegate equals the handler. Since this interface has one
		/// event, count reaching 1 always means that last list-changed sink is going away.
		/// </summary>
		public void remove_OnListChanged(_IRecentFilesEvents_OnListChangedEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IRecentFilesEvents_SinkHelper eSink = (_IRecentFilesEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnListChangedDelegate != null && eSink.m_OnListChangedDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Casts the wrapped object. Nothing is looked up until the first handler is added.
		/// </summary>
		public _IRecentFilesEvents_EventProvider(object RCWToWrap)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWToWrap;
		}

		/// <summary>
		/// Same reflection-based finalize and SuppressFinalize as the other providers.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Sink for the value grid's ten events. The grid provider sets exactly one of the ten delegate
	/// fields on each sink it creates.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISAValueGridControlEvents_SinkHelper : _ISAValueGridControlEvents
	{
		public _ISAValueGridControlEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;

		public _ISAValueGridControlEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;

		public _ISAValueGridControlEvents_OnDoubleClickedEventHandler m_OnDoubleClickedDelegate;

		public _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler m_OnToolbarButtonClickedDelegate;

		public _ISAValueGridControlEvents_MouseDownEventHandler m_MouseDownDelegate;

		public _ISAValueGridControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;

		public _ISAValueGridControlEvents_MouseUpEventHandler m_MouseUpDelegate;

		public _ISAValueGridControlEvents_KeyDownEventHandler m_KeyDownDelegate;

		public _ISAValueGridControlEvents_KeyPressEventHandler m_KeyPressDelegate;

		public _ISAValueGridControlEvents_KeyUpEventHandler m_KeyUpDelegate;

		public int m_dwCookie;

		/// <summary>
		/// The COM ref flag is passed to the delegate as out, so a handler must assign it and that
		/// value goes back to the caller. For example, a handler that sets true returns true. With
		/// no delegate, the flag keeps the value the caller passed in.
		/// </summary>
		public void OnContextMenu(int xPos, int yPos, CaValueGridControlContext context, ref bool suppressMenu)
		{
			if (m_OnContextMenuDelegate != null)
			{
				m_OnContextMenuDelegate(xPos, yPos, context, out suppressMenu);
			}
		}

		public void OnSelectionChanged()
		{
			if (m_OnSelectionChangedDelegate != null)
			{
				m_OnSelectionChangedDelegate();
			}
		}

		public void OnDoubleClicked(CaValueGridControlContext context)
		{
			if (m_OnDoubleClickedDelegate != null)
			{
				m_OnDoubleClickedDelegate(context);
			}
		}

		/// <summary>
		/// Same ref-to-out pass-through as OnContextMenu: the handler's value for
		/// suppressProcessing is what the COM source sees. With no delegate, the value stays as the
		/// source passed it.
		/// </summary>
		public void OnToolbarButtonClicked(CaValueGridToolbarButtonIDEnum buttonId, ref bool suppressProcessing)
		{
			if (m_OnToolbarButtonClickedDelegate != null)
			{
				m_OnToolbarButtonClickedDelegate(buttonId, out suppressProcessing);
			}
		}

		/// <summary>
		/// Button, shift state and coordinates are passed to the handler unchanged. This applies to
		/// MouseMove and MouseUp as well.
		/// </summary>
		public void MouseDown(short Button, short Shift, int X, int Y)
		{
			if (m_MouseDownDelegate != null)
			{
				m_MouseDownDelegate(Button, Shift, X, Y);
			}
		}

		public void MouseMove(short Button, short Shift, int X, int Y)
		{
			if (m_MouseMoveDelegate != null)
			{
				m_MouseMoveDelegate(Button, Shift, X, Y);
			}
		}

		public void MouseUp(short Button, short Shift, int X, int Y)
		{
			if (m_MouseUpDelegate != null)
			{
				m_MouseUpDelegate(Button, Shift, X, Y);
			}
		}

		/// <summary>
		/// KeyCode is passed by reference, so a handler that assigns it changes the value the COM
		/// source reads after the call. Shift is passed by value.
		/// </summary>
		public void KeyDown(ref short KeyCode, short Shift)
		{
			if (m_KeyDownDelegate != null)
			{
				m_KeyDownDelegate(ref KeyCode, Shift);
			}
		}

		/// <summary>
		/// Same by-reference rule as KeyDown: a handler's change to KeyAscii flows back to the COM
		/// caller.
		/// </summary>
		public void KeyPress(ref short KeyAscii)
		{
			if (m_KeyPressDelegate != null)
			{
				m_KeyPressDelegate(ref KeyAscii);
			}
		}

		public void KeyUp(ref short KeyCode, short Shift)
		{
			if (m_KeyUpDelegate != null)
			{
				m_KeyUpDelegate(ref KeyCode, Shift);
			}
		}

		/// <summary>
		/// All ten delegates start null, so a sink only responds to the one event whose field the
		/// provider later sets.
		/// </summary>
		internal _ISAValueGridControlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnContextMenuDelegate = null;
			m_OnSelectionChangedDelegate = null;
			m_OnDoubleClickedDelegate = null;
			m_OnToolbarButtonClickedDelegate = null;
			m_MouseDownDelegate = null;
			m_MouseMoveDelegate = null;
			m_MouseUpDelegate = null;
			m_KeyDownDelegate = null;
			m_KeyPressDelegate = null;
			m_KeyUpDelegate = null;
		}
	}

	internal sealed partial class _ISAValueGridControlEvents_EventProvider : _ISAValueGridControlEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One list for sinks of all ten grid events. Its count decides when the shared connection
		/// point is released.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until the first add of any grid event, and null again after the last grid sink is
		/// removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			// The value grid's event interface declares no identifier, so this is the one that the
			// runtime gives its type.
			Guid guid = typeof(_ISAValueGridControlEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Same add pattern as the link-editor provider, filling only the context-menu delegate on
		/// the new sink.
		/// </summary>
		public void add_OnContextMenu(_ISAValueGridControlEvents_OnContextMenuEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnContextMenuDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Matches only context-menu delegates, but the release check counts sinks for every grid
		/// event in the shared list.
		/// </summary>
		public void remove_OnContextMenu(_ISAValueGridControlEvents_OnContextMenuEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnContextMenuDelegate != null && eSink.m_OnContextMenuDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern, filling only the selection-changed delegate.
		/// </summary>
		public void add_OnSelectionChanged(_ISAValueGridControlEvents_OnSelectionChangedEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnSelectionChangedDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the selection-changed delegate.
		/// </summary>
		public void remove_OnSelectionChanged(_ISAValueGridControlEvents_OnSelectionChangedEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnSelectionChangedDelegate != null && eSink.m_OnSelectionChangedDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern, filling only the double-clicked delegate.
		/// </summary>
		public void add_OnDoubleClicked(_ISAValueGridControlEvents_OnDoubleClickedEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnDoubleClickedDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the double-clicked delegate.
		/// </summary>
		public void remove_OnDoubleClicked(_ISAValueGridControlEvents_OnDoubleClickedEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnDoubleClickedDelegate != null && eSink.m_OnDoubleClickedDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each toolbar handler gets its own sink. With several, every sink's handler runs, and
		/// each one writes the suppressProcessing flag in turn.
		/// </summary>
		public void add_OnToolbarButtonClicked(_ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_OnToolbarButtonClickedDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the toolbar delegate.
		/// </summary>
		public void remove_OnToolbarButtonClicked(_ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_OnToolbarButtonClickedDelegate != null && eSink.m_OnToolbarButtonClickedDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern for the mouse-down event; the mouse-move and mouse-up adds below follow
		/// it exactly.
		/// </summary>
		public void add_MouseDown(_ISAValueGridControlEvents_MouseDownEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_MouseDownDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Matches mouse-down delegates only. A mouse-move sink wrapping the same method stays
		/// subscribed.
		/// </summary>
		public void remove_MouseDown(_ISAValueGridControlEvents_MouseDownEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_MouseDownDelegate != null && eSink.m_MouseDownDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public void add_MouseMove(_ISAValueGridControlEvents_MouseMoveEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_MouseMoveDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the mouse-move delegate.
		/// </summary>
		public void remove_MouseMove(_ISAValueGridControlEvents_MouseMoveEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_MouseMoveDelegate != null && eSink.m_MouseMoveDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public void add_MouseUp(_ISAValueGridControlEvents_MouseUpEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_MouseUpDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the mouse-up delegate.
		/// </summary>
		public void remove_MouseUp(_ISAValueGridControlEvents_MouseUpEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_MouseUpDelegate != null && eSink.m_MouseUpDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern for the key-down event. Sinks for every key event share the one
		/// connection point and list.
		/// </summary>
		public void add_KeyDown(_ISAValueGridControlEvents_KeyDownEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_KeyDownDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the key-down delegate.
		/// </summary>
		public void remove_KeyDown(_ISAValueGridControlEvents_KeyDownEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_KeyDownDelegate != null && eSink.m_KeyDownDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern, filling only the key-press delegate.
		/// </summary>
		public void add_KeyPress(_ISAValueGridControlEvents_KeyPressEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_KeyPressDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal pattern, matched against the key-press delegate.
		/// </summary>
		public void remove_KeyPress(_ISAValueGridControlEvents_KeyPressEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_KeyPressDelegate != null && eSink.m_KeyPressDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same add pattern, filling only the key-up delegate.
		/// </summary>
		public void add_KeyUp(_ISAValueGridControlEvents_KeyUpEventHandler Handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISAValueGridControlEvents_SinkHelper eSink = new _ISAValueGridControlEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(eSink, out dwCookie);
				eSink.m_dwCookie = dwCookie;
				eSink.m_KeyUpDelegate = Handler;
				m_aEventSinkHelpers.Add(eSink);
			}
		}

		/// <summary>
		/// Same removal rules. If this key-up sink is the only one left of any grid event, the
		/// connection point is released.
		/// </summary>
		public void remove_KeyUp(_ISAValueGridControlEvents_KeyUpEventHandler Handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_ISAValueGridControlEvents_SinkHelper eSink = (_ISAValueGridControlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (eSink.m_KeyUpDelegate != null && eSink.m_KeyUpDelegate.Equals(Handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eSink.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Casts the wrapped grid object. An object that is not a connection-point container throws
		/// InvalidCastException here.
		/// </summary>
		public _ISAValueGridControlEvents_EventProvider(object RCWToWrap)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWToWrap;
		}

		/// <summary>
		/// Same reflection-based finalize followed by SuppressFinalize as the other providers.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
