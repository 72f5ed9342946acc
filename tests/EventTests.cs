using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CrystalAnalysisCommonControlsLib;
using Stubs;
using Xunit;

public class EventTests
{
	[Fact]
	public void LinkEditorEventsReachOnlyTheirOwnHandlers()
	{
		StandInControl control = new StandInControl(typeof(_ILinkEditorEvents).GUID);
		_ILinkEditorEvents_Event events = control.Events<_ILinkEditorEvents_Event>();
		List<string> received = new List<string>();
		_ILinkEditorEvents_OnContextMenuEventHandler onContextMenu = (x, y, context) => received.Add("menu " + x + " " + y + " " + (int)context);
		_ILinkEditorEvents_OnSelectionChangeEventHandler onSelectionChange = () => received.Add("selection");
		_ILinkEditorEvents_OnDoubleClickEventHandler onDoubleClick = context => received.Add("double " + (int)context);
		events.OnContextMenu += onContextMenu;
		events.OnSelectionChange += onSelectionChange;
		events.OnDoubleClick += onDoubleClick;

		control.Raise<_ILinkEditorEvents>(sink => sink.OnContextMenu(3, 4, (LinkEditorContext)2));
		control.Raise<_ILinkEditorEvents>(sink => sink.OnSelectionChange());
		control.Raise<_ILinkEditorEvents>(sink => sink.OnDoubleClick((LinkEditorContext)5));
		// Each raise reaches only the handler of its own event, in raise order, and the context
		// values cast from 2 and 5 arrive unchanged.
		Assert.Equal(new[] { "menu 3 4 2", "selection", "double 5" }, received);

		received.Clear();
		events.OnSelectionChange -= onSelectionChange;
		control.Raise<_ILinkEditorEvents>(sink => sink.OnContextMenu(1, 1, (LinkEditorContext)1));
		control.Raise<_ILinkEditorEvents>(sink => sink.OnSelectionChange());
		control.Raise<_ILinkEditorEvents>(sink => sink.OnDoubleClick((LinkEditorContext)1));
		// With OnSelectionChange removed, its raise records nothing, while the other two events
		// still arrive.
		Assert.Equal(new[] { "menu 1 1 1", "double 1" }, received);
	}

	[Fact]
	public void RecentFilesListChangedArrivesUntilDispose()
	{
		StandInControl control = new StandInControl(typeof(_IRecentFilesEvents).GUID);
		_IRecentFilesEvents_Event events = control.Events<_IRecentFilesEvents_Event>();
		int count = 0;
		events.OnListChanged += () => count++;

		control.Raise<_IRecentFilesEvents>(sink => sink.OnListChanged());
		Assert.Equal(1, count);

		((IDisposable)events).Dispose();
		// After Dispose the handler no longer runs, so the count stays at 1.
		control.Raise<_IRecentFilesEvents>(sink => sink.OnListChanged());
		Assert.Equal(1, count);
	}

	[Fact]
	public void GridEventsOfSeveralKindsArriveAndKeyPressValueGoesBack()
	{
		StandInControl control = new StandInControl(typeof(_CrystalGridEvents).GUID);
		_CrystalGridEvents_Event events = control.Events<_CrystalGridEvents_Event>();
		List<string> received = new List<string>();
		events.CellNotify += (row, col, notification) => received.Add("cell " + row + " " + col + " " + notification);
		events.MouseDown += (button, shift, x, y) => received.Add("mouse " + button + " " + shift + " " + x + " " + y);
		// The handler writes through the ref parameter, so 6 * 7 = 42 is what deferred holds after
		// the raise.
		events.RequestDeferredValue += (int row, int col, ref object value) => value = row * col;
		events.KeyPress += (ref short keyAscii) => keyAscii = (short)char.ToUpper((char)keyAscii);

		control.Raise<_CrystalGridEvents>(sink => sink.CellNotify(2, 3, CGCellNotification.cgcn_BtnLClick));
		control.Raise<_CrystalGridEvents>(sink => sink.MouseDown(1, 4, 10, 20));
		object deferred = null;
		control.Raise<_CrystalGridEvents>(sink => sink.RequestDeferredValue(6, 7, ref deferred));
		short key = (short)'a';
		control.Raise<_CrystalGridEvents>(sink => sink.KeyPress(ref key));

		Assert.Equal(new[] { "cell 2 3 cgcn_BtnLClick", "mouse 1 4 10 20" }, received);
		Assert.Equal(42, deferred);
		Assert.Equal((short)'A', key);
	}

	[Fact]
	public void ValueGridHandlersSetWhatTheControlGetsBack()
	{
		StandInControl control = new StandInControl(typeof(_ISAValueGridControlEvents).GUID);
		_ISAValueGridControlEvents_Event events = control.Events<_ISAValueGridControlEvents_Event>();
		int calls = 0;
		// 5 > 1, so the handler sets suppressMenu to true, and the raiser's variable reads true
		// afterwards.
		events.OnContextMenu += (int x, int y, CaValueGridControlContext context, out bool suppressMenu) => { calls++; suppressMenu = x > y; };
		events.OnToolbarButtonClicked += (CaValueGridToolbarButtonIDEnum buttonId, out bool suppressProcessing) => { calls++; suppressProcessing = (int)buttonId == 3; };
		// 65 + 2 = 67 flows back to the raiser's keyCode.
		events.KeyDown += (ref short keyCode, short shift) => { calls++; keyCode += shift; };

		bool suppressMenuGot = false;
		control.Raise<_ISAValueGridControlEvents>(sink => sink.OnContextMenu(5, 1, (CaValueGridControlContext)0, ref suppressMenuGot));
		bool suppressProcessingGot = false;
		control.Raise<_ISAValueGridControlEvents>(sink => sink.OnToolbarButtonClicked((CaValueGridToolbarButtonIDEnum)3, ref suppressProcessingGot));
		short keyCode = 65;
		control.Raise<_ISAValueGridControlEvents>(sink => sink.KeyDown(ref keyCode, 2));
		control.Raise<_ISAValueGridControlEvents>(sink => sink.OnSelectionChanged());

		Assert.True(suppressMenuGot);
		Assert.True(suppressProcessingGot);
		Assert.Equal(67, keyCode);
		// OnSelectionChanged has no handler, so its raise adds no call: three handlers ran, one
		// call each.
		Assert.Equal(3, calls);
	}

	[Fact]
	public void HandlerAddedTwiceNeedsTwoRemovesAndUnknownRemoveIsIgnored()
	{
		StandInControl control = new StandInControl(typeof(_CrystalGridEvents).GUID);
		_CrystalGridEvents_Event events = control.Events<_CrystalGridEvents_Event>();
		int twice = 0;
		int other = 0;
		_CrystalGridEvents_PaintingNotifyEventHandler onTwice = () => twice++;
		events.SelectNotify += () => other++;
		events.PaintingNotify += onTwice;
		// Adding the same delegate twice makes it run twice per raise, so one raise brings twice
		// to 2.
		events.PaintingNotify += onTwice;

		control.Raise<_CrystalGridEvents>(sink => sink.PaintingNotify());
		Assert.Equal(2, twice);

		events.PaintingNotify -= onTwice;
		// A lambda that was never added matches nothing, so this remove changes nothing. Only one
		// onTwice entry went, so the next raise adds 1, giving 3.
		events.PaintingNotify -= () => twice += 100;
		control.Raise<_CrystalGridEvents>(sink => sink.PaintingNotify());
		Assert.Equal(3, twice);

		events.PaintingNotify -= onTwice;
		control.Raise<_CrystalGridEvents>(sink => sink.PaintingNotify());
		control.Raise<_CrystalGridEvents>(sink => sink.SelectNotify());
		Assert.Equal(3, twice);
		// The SelectNotify handler, untouched throughout, still runs once.
		Assert.Equal(1, other);
	}

	[Fact]
	public void AddOnControlWithoutTheConnectionPointThrowsAndKeepsNothing()
	{
		StandInControl control = new StandInControl(typeof(_IRecentFilesEvents).GUID);
		_CrystalGridEvents_Event events = control.Events<_CrystalGridEvents_Event>();
		_CrystalGridEvents_ScrollNotifyEventHandler onScroll = () => { };

		COMException thrown = Assert.Throws<COMException>(() => events.ScrollNotify += onScroll);
		Assert.Equal(unchecked((int)0x80040200), thrown.ErrorCode);
		// Removing the handler that was never kept throws nothing, and a second add fails the same
		// way, so the failed add left no state behind.
		events.ScrollNotify -= onScroll;
		Assert.Throws<COMException>(() => events.ScrollNotify += onScroll);
	}

	[Fact]
	public void RemovingTheLastHandlerUnadvisesItsSinkBeforeTheRelease()
	{
		StandInControl control = new StandInControl(typeof(_ILinkEditorEvents).GUID);
		_ILinkEditorEvents_Event events = control.Events<_ILinkEditorEvents_Event>();
		int count = 0;
		_ILinkEditorEvents_OnSelectionChangeEventHandler onSelectionChange = () => count++;
		events.OnSelectionChange += onSelectionChange;

		// Removing the only handler throws PlatformNotSupportedException. The raise below still
		// reaches no handler, so the sink was unadvised before the exception.
		Assert.Throws<PlatformNotSupportedException>(() => events.OnSelectionChange -= onSelectionChange);
		control.Raise<_ILinkEditorEvents>(sink => sink.OnSelectionChange());
		Assert.Equal(0, count);
	}
}
