using System;
using CrystalAnalysisCommonControlsLib;
using Stubs;

// A stand-in grid control, whose events are reached the way the runtime reaches a COM object's.
StandInControl grid = new StandInControl(typeof(_CrystalGridEvents).GUID);
_CrystalGridEvents_Event events = grid.Events<_CrystalGridEvents_Event>();

_CrystalGridEvents_CellNotifyEventHandler onCellNotify = (row, col, notification) => Console.WriteLine("CellNotify: row " + row + ", col " + col + ", " + notification);
events.CellNotify += onCellNotify;
events.KeyPress += (ref short keyAscii) =>
{
	Console.WriteLine("KeyPress: " + (char)keyAscii);
	keyAscii = (short)char.ToUpper((char)keyAscii);
};

grid.Raise<_CrystalGridEvents>(sink => sink.CellNotify(2, 3, CGCellNotification.cgcn_LButtonDblClk));
short key = (short)'q';
grid.Raise<_CrystalGridEvents>(sink => sink.KeyPress(ref key));
Console.WriteLine("The control got back the key " + (char)key);

// After this remove, the CellNotify raised below reaches no handler, while the KeyPress handler
// stays subscribed.
events.CellNotify -= onCellNotify;
Console.WriteLine("CellNotify's handler removed; raising CellNotify once more:");
grid.Raise<_CrystalGridEvents>(sink => sink.CellNotify(4, 5, CGCellNotification.cgcn_RButtonDown));

((IDisposable)events).Dispose();
