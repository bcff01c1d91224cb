// Stand-in for the device runtime's UI toolkit (Sce.PlayStation.HighLevel.UI): widgets live in
// memory as a tree and are printed as text by UISystem.Render; nothing is drawn.
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Imaging;

namespace Sce.PlayStation.HighLevel.UI
{
	public enum LayoutOrientation { Horizontal, Vertical }

	[Flags]
	public enum Anchors { None = 0, Top = 1, Bottom = 2, Height = 4, Left = 8, Right = 16, Width = 32, Unset = 64 }

	public enum PivotType { TopLeft, TopRight, MiddleCenter, BottomRight }

	public enum ImageScaleType { Fixed, Stretch, AspectInside, NinePatch }

	public enum LineBreak { Character }

	public enum HorizontalAlignment { Left, Center }

	public enum VerticalAlignment { Middle, Top }

	public enum ButtonStyle { Custom }

	public enum ScrollBarVisibility { ScrollableVisible, ScrollingVisible }

	public struct UIColor
	{
		public float R, G, B, A;

		public UIColor(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}
	}

	public class UIFont
	{
		/// <summary>
		/// The alias, size and style are dropped, so every font is alike in this stub, where the
		/// runtime builds a font from them.
		/// </summary>
		public UIFont(FontAlias alias, float size, FontStyle style) { }
	}

	/// <summary>Keeps the image's path and loads nothing, so no art files are needed.</summary>
	public class ImageAsset
	{
		public ImageAsset(string filename) { Filename = filename; }

		public string Filename { get; }
	}

	public struct NinePatchMargin
	{
		public int Left, Top, Right, Bottom;

		public NinePatchMargin(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	public class CustomButtonImageSettings
	{
		public ImageAsset BackgroundNormalImage { get; set; }
		public ImageAsset BackgroundPressedImage { get; set; }
		public ImageAsset BackgroundDisabledImage { get; set; }
		public NinePatchMargin BackgroundNinePatchMargin { get; set; }
	}

	public enum TouchEventType { Up }

	/// <summary>A tap line is one touch, delivered once at its release.</summary>
	public class TouchEvent
	{
		/// <summary>
		/// The runtime also sends Down and Move events as a finger lands and moves. This stub
		/// reports only Up, so code that waits for Down never runs.
		/// </summary>
		public TouchEventType Type => TouchEventType.Up;
	}

	public class TouchEventCollection
	{
		public TouchEvent PrimaryTouchEvent { get; } = new TouchEvent();
	}

	public class TouchEventArgs : EventArgs
	{
		public TouchEventCollection TouchEvents { get; } = new TouchEventCollection();
	}

	public class TextChangedEventArgs : EventArgs { }

	public class Widget
	{
		internal readonly List<Widget> Children = new List<Widget>();
		internal readonly List<GestureDetector> Detectors = new List<GestureDetector>();

		public string Name { get; set; }
		public Widget Parent { get; private set; }
		/// <summary>
		/// Position, size, anchors and pivot are only stored. Nothing lays widgets out, so resizing
		/// a parent moves no anchored child, unlike the runtime.
		/// </summary>
		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public bool Visible { get; set; } = true;
		public Anchors Anchors { get; set; }
		public PivotType PivotType { get; set; }
		public UIColor BackgroundColor { get; set; }

		public event EventHandler<TouchEventArgs> TouchEventReceived;

		public void SetPosition(float x, float y)
		{
			X = x;
			Y = y;
		}

		public void SetSize(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public void AddChildLast(Widget child)
		{
			child.Parent?.RemoveChild(child);
			Children.Add(child);
			child.Parent = this;
		}

		internal void RemoveChild(Widget child)
		{
			Children.Remove(child);
			child.Parent = null;
		}

		public void AddGestureDetector(GestureDetector detector)
		{
			detector.TargetWidget = this;
			Detectors.Add(detector);
		}

		protected virtual void OnUpdate(float elapsedTime) { }

		internal void Update(float elapsedTime) => OnUpdate(elapsedTime);

		internal void Touched() => TouchEventReceived?.Invoke(this, new TouchEventArgs());

		/// <summary>What the widget shows, for the printed screen; null when it shows nothing of its own.</summary>
		internal virtual string Shows => null;
	}

	public class Panel : Widget
	{
		public bool Clip { get; set; }
	}

	public class Label : Widget
	{
		public string Text { get; set; } = "";
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
		public LineBreak LineBreak { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }

		internal override string Shows => "\"" + Text + "\"";
	}

	public class Button : Widget
	{
		public string Text { get; set; } = "";
		public UIColor TextColor { get; set; }
		public UIFont TextFont { get; set; }
		public ImageAsset IconImage { get; set; }
		public ButtonStyle Style { get; set; }
		public CustomButtonImageSettings CustomImage { get; set; }
		public UIColor BackgroundFilterColor { get; set; }

		public event EventHandler<TouchEventArgs> ButtonAction;

		internal void Press() => ButtonAction?.Invoke(this, new TouchEventArgs());

		internal override string Shows => Text != "" ? "\"" + Text + "\"" : ImageBox.Path(IconImage);
	}

	public class EditableText : Widget
	{
		public string Text { get; set; } = "";
		public string DefaultText { get; set; } = "";
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
		public LineBreak LineBreak { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }

		/// <summary>Raised by keyboard entry only, never by the code setting Text.</summary>
		public event EventHandler<TextChangedEventArgs> TextChanged;

		internal void Enter(string text)
		{
			Text = text;
			TextChanged?.Invoke(this, new TextChangedEventArgs());
		}

		internal override string Shows => Text != "" ? "\"" + Text + "\"" : "(" + DefaultText + ")";
	}

	public class CheckBox : Widget
	{
		public bool Checked { get; set; }

		/// <summary>Raised by a touch only.</summary>
		public event EventHandler<TouchEventArgs> CheckedChanged;

		internal void Toggle()
		{
			Checked = !Checked;
			CheckedChanged?.Invoke(this, new TouchEventArgs());
		}

		internal override string Shows => Checked ? "[x]" : "[ ]";
	}

	public class ImageBox : Widget
	{
		public ImageAsset Image { get; set; }
		public ImageScaleType ImageScaleType { get; set; }
		public NinePatchMargin NinePatchMargin { get; set; }

		internal static string Path(ImageAsset image) => "<" + image?.Filename + ">";

		internal override string Shows => Path(Image);
	}

	public class ProgressBar : Widget
	{
		public float Progress { get; set; }

		internal override string Shows => "progress " + Progress.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}

	public class BusyIndicator : Widget
	{
		/// <summary>
		/// autoStart is ignored, and the indicator prints as busy whether it was started or not.
		/// </summary>
		public BusyIndicator(bool autoStart) { }

		internal override string Shows => "(busy)";
	}
}
