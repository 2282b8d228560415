/*
 * Declares a callback delegate whose only argument is a UCVtkEdit editor.
 */
using UCDraw;

namespace IxnoNia;

public delegate void CloseVtkHandler(UCVtkEdit vtkEdit);
