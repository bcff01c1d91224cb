// Stand-in for the device runtime's UI toolkit: gesture detectors, raised by the typed touch lines.
using System;
using Sce.PlayStation.Core;

namespace Sce.PlayStation.HighLevel.UI
{
	public enum FlickDirection { All, Horizontal, Vertical }

	public class TapEventArgs : EventArgs { }

	public class DoubleTapEventArgs : EventArgs { }

	public class LongPressEventArgs : EventArgs { }

	public class FlickEventArgs : EventArgs
	{
		public FlickEventArgs(Vector2 speed) { Speed = speed; }

		/// <summary>In pixels a second.</summary>
		public Vector2 Speed { get; }
	}

	public abstract class GestureDetector
	{
		/// <summary>The widget the detector was added to.</summary>
		public Widget TargetWidget { get; internal set; }

		/// <summary>Whether this detector takes the gesture (tap, doubletap, longpress or flick).</summary>
		internal abstract bool Takes(string gesture, Vector2 speed);

		internal abstract void Raise(Vector2 speed);
	}

	public class TapGestureDetector : GestureDetector
	{
		public event EventHandler<TapEventArgs> TapDetected;

		internal override bool Takes(string gesture, Vector2 speed) => gesture == "tap";

		internal override void Raise(Vector2 speed) => TapDetected?.Invoke(this, new TapEventArgs());
	}

	public class DoubleTapGestureDetector : GestureDetector
	{
		public event EventHandler<DoubleTapEventArgs> DoubleTapDetected;

		internal override bool Takes(string gesture, Vector2 speed) => gesture == "doubletap";

		internal override void Raise(Vector2 speed) => DoubleTapDetected?.Invoke(this, new DoubleTapEventArgs());
	}

	public class LongPressGestureDetector : GestureDetector
	{
		public event EventHandler<LongPressEventArgs> LongPressDetected;

		internal override bool Takes(string gesture, Vector2 speed) => gesture == "longpress";

		internal override void Raise(Vector2 speed) => LongPressDetected?.Invoke(this, new LongPressEventArgs());
	}

	public class FlickGestureDetector : GestureDetector
	{
		public FlickDirection Direction { get; set; }

		public event EventHandler<FlickEventArgs> FlickDetected;

		/// <summary>A flick is horizontal when it is faster along X than along Y.</summary>
		internal override bool Takes(string gesture, Vector2 speed)
		{
			bool horizontal = Math.Abs(speed.X) > Math.Abs(speed.Y);
			return gesture == "flick" && (Direction == FlickDirection.All || horizontal == (Direction == FlickDirection.Horizontal));
		}

		internal override void Raise(Vector2 speed) => FlickDetected?.Invoke(this, new FlickEventArgs(speed));
	}
}
