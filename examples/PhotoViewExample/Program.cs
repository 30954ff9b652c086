// Example of the PhotoView binding: the host's part. A 200x100 photo in a 400x400 view is
// scaled and tapped inside and outside; the binding's events and properties tell what happened.
using System;
using Android.Graphics.Drawables;
using Android.Views;
using GitHub.DalsaLia.PhotoViewLib;

// A bare Application serves as the Context the view is built with.
var context = new Android.App.Application();
var photo = new ShapeDrawable();
photo.SetIntrinsicWidth(200);
photo.SetIntrinsicHeight(100);

var photoView = new PhotoView(context);
photoView.SetImageDrawable(photo);
// Layout gives the view its 400x400 bounds before the first print of DisplayRect and Scale.
photoView.Layout(0, 0, 400, 400);
Console.WriteLine($"laid out: DisplayRect={photoView.DisplayRect} Scale={photoView.Scale}");

photoView.PhotoTap += (s, e) => Console.WriteLine($"  PhotoTap x={e.X} y={e.Y}");
photoView.OutsidePhotoTap += (s, e) => Console.WriteLine("  OutsidePhotoTap");
photoView.ViewTap += (s, e) => Console.WriteLine($"  ViewTap x={e.X} y={e.Y}");
photoView.ScaleChange += (s, e) => Console.WriteLine($"  ScaleChange factor={e.ScaleFactor} focus=({e.FocusX}, {e.FocusY})");
photoView.MatrixChange += (s, e) => Console.WriteLine($"  MatrixChange {e.Rect}");

// Each Tap adds 1000 ms to time, so consecutive taps are a second apart unless time is moved back.
long time = 0;
void Tap(float x, float y)
{
    Console.WriteLine($"tap at ({x}, {y})");
    time += 1000;
    // Down and up share the same down time; the up comes 50 ms later at the same point.
    photoView.DispatchTouchEvent(MotionEvent.Obtain(time, time, MotionEventActions.Down, x, y, MetaKeyStates.None));
    photoView.DispatchTouchEvent(MotionEvent.Obtain(time, time + 50, MotionEventActions.Up, x, y, MetaKeyStates.None));
}

Tap(300, 150);
Tap(200, 50);

Console.WriteLine("Scale = 2");
photoView.Scale = 2f;
Console.WriteLine($"DisplayRect={photoView.DisplayRect} Scale={photoView.Scale}");
Tap(200, 50);

Console.WriteLine("Scale = 1, then a double tap at (100, 200)");
photoView.Scale = 1f;
Tap(100, 200);
// The next Tap puts its down 200 ms after the previous down and 150 ms after its up, inside
// Android's 300 ms double-tap timeout, so the two taps can be taken as a double tap.
time -= 800;
Tap(100, 200);
// MediumScale is printed beside Scale to compare them after the double tap.
Console.WriteLine($"Scale={photoView.Scale} (medium {photoView.MediumScale}) ImageMatrix={photoView.ImageMatrix}");

// The catch prints the message if the binding rejects a scale of 5 with a Java
// IllegalArgumentException.
try
{
    photoView.Scale = 5f;
}
catch (Java.Lang.IllegalArgumentException e)
{
    Console.WriteLine($"Scale = 5: {e.Message}");
}
