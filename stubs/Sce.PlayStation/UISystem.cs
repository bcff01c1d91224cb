// Stand-in for the device runtime's UI toolkit: UISystem runs the frames, applies the typed touch
// lines to the widget tree and prints the screen as text (see the README for the lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;

namespace Sce.PlayStation.HighLevel.UI
{
	public static class UISystem
	{
		/// <summary>Each frame counts as a sixtieth of a second.</summary>
		private const float FrameTime = 1000f / 60f;

		private static GraphicsContext graphics;
		private static Scene current = new Scene();
		private static Scene next;
		private static Transition transition;
		private static float transitionElapsed;
		private static bool changed;
		internal static readonly List<Dialog> Dialogs = new List<Dialog>();
		internal static readonly List<Effect> Effects = new List<Effect>();

		public static int FramebufferWidth => graphics.Screen.Width;
		public static int FramebufferHeight => graphics.Screen.Height;

		internal static bool InTransition => transition != null;

		/// <summary>Starts afresh, and makes the app's writable folder /Documents.</summary>
		public static void Initialize(GraphicsContext graphicsContext, float pixelDensity)
		{
			graphics = graphicsContext;
			current = new Scene();
			next = null;
			transition = null;
			changed = false;
			Dialogs.Clear();
			Effects.Clear();
			Touch.Clear();
			TextInputDialog.Running = null;
			Directory.CreateDirectory("/Documents");
		}

		public static void SetScene(Scene scene)
		{
			current = scene;
			next = null;
			transition = null;
		}

		/// <summary>The scene becomes current once the transition has run for its Time.</summary>
		public static void SetScene(Scene scene, Transition sceneTransition)
		{
			if (sceneTransition == null) {
				SetScene(scene);
				return;
			}
			// No scene is animated. The old scene stays current, and alone on the printed screen,
			// until the transition's Time has passed. Then the new one replaces it within a single
			// frame.
			next = scene;
			transition = sceneTransition;
			transitionElapsed = 0f;
		}

		/// <summary>
		/// Each entry here is one typed line, applied whole and aimed at a widget by name. The
		/// device instead hit-tests touch points against widget positions, but here X, Y and sizes
		/// play no part.
		/// </summary>
		public static void Update(List<TouchData> touchData)
		{
			foreach (var touch in touchData)
				changed |= Apply(touch.Line);
			if (transition != null) {
				transitionElapsed += FrameTime;
				if (transitionElapsed >= transition.Time) {
					var stopped = transition;
					current = next;
					next = null;
					transition = null;
					changed = true;
					stopped.Stop();
				}
			}
			foreach (var effect in Effects.ToArray()) {
				if (effect.Advance(FrameTime))
					Effects.Remove(effect);
			}
			current.Update(FrameTime);
			var widgets = new List<Widget>();
			Collect(current.RootWidget, widgets);
			foreach (var dialog in Dialogs)
				Collect(dialog, widgets);
			foreach (var widget in widgets)
				widget.Update(FrameTime);
		}

		private static void Collect(Widget widget, List<Widget> widgets)
		{
			widgets.Add(widget);
			foreach (var child in widget.Children)
				Collect(child, widgets);
		}

		/// <summary>Applies one typed line; false when it changed nothing.</summary>
		private static bool Apply(string line)
		{
			string[] words = line.TrimEnd('\r').Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0]) {
			case "":
				return false;
			case "enter":
				if (TextInputDialog.Running == null)
					return Say("no system keyboard is open");
				TextInputDialog.Running.Finish(rest);
				return true;
			case "outside":
				if (Dialogs.Count == 0)
					return Say("no dialog is open");
				var top = Dialogs[Dialogs.Count - 1];
				if (top.HideOnTouchOutside)
					top.Hide();
				return true;
			case "tap":
			case "doubletap":
			case "longpress":
			case "flick":
			case "type":
				break;
			default:
				return Say("unknown line: " + line);
			}
			string[] args = rest.Split(' ', words[0] == "type" ? 2 : 3);
			Widget widget = Find(args[0]);
			if (widget == null)
				return Say("nothing named " + args[0] + " is on the screen");
			var speed = new Vector2();
			switch (words[0]) {
			case "tap":
				widget.Touched();
				(widget as Button)?.Press();
				(widget as CheckBox)?.Toggle();
				break;
			case "flick":
				if (args.Length < 3 || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out speed.X)
					|| !float.TryParse(args[2], NumberStyles.Float, CultureInfo.InvariantCulture, out speed.Y))
					return Say("flick takes PATH SX SY");
				break;
			case "type":
				if (!(widget is EditableText text))
					return Say(args[0] + " is not an EditableText");
				text.Enter(args.Length > 1 ? args[1] : "");
				return true;
			}
			// The detectors of the widget, or of its nearest ancestor that has one for the gesture.
			for (var w = widget; w != null; w = w.Parent) {
				var taking = w.Detectors.FindAll(d => d.Takes(words[0], speed));
				if (taking.Count > 0) {
					foreach (var detector in taking)
						detector.Raise(speed);
					break;
				}
			}
			return true;
		}

		private static bool Say(string text)
		{
			Console.WriteLine(text);
			return false;
		}

		/// <summary>
		/// PATH is a visible widget's Name in the topmost dialog, or in the scene when none is open;
		/// NAME/N is item N of that list or grid, NAME/N/CHILD a widget inside that item.
		/// </summary>
		private static Widget Find(string path)
		{
			Widget widget = Dialogs.Count > 0 ? Dialogs[Dialogs.Count - 1] : current.RootWidget;
			foreach (string part in path.Split('/')) {
				var items = (widget as ItemPanel)?.Items;
				if (items != null && int.TryParse(part, out int n))
					widget = n >= 0 && n < items.Count ? items[n] : null;
				else
					widget = FindIn(widget, part);
				if (widget == null)
					return null;
			}
			return widget;
		}

		private static Widget FindIn(Widget parent, string name)
		{
			foreach (var child in parent.Children) {
				if (!child.Visible)
					continue;
				if (child.Name == name)
					return child;
				if (!(child is ListPanelItem)) {
					var found = FindIn(child, name);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>Prints the screen once after each applied line and each finished transition.</summary>
		public static void Render()
		{
			// The runtime draws the scene and dialogs into the graphics context every frame. This
			// stub draws nothing and instead writes the widget tree as text to standard output,
			// and only after a frame in which something changed.
			if (!changed)
				return;
			changed = false;
			var text = new StringBuilder();
			text.AppendLine("== " + current.GetType().Name);
			Print(current.RootWidget, "  ", text);
			foreach (var dialog in Dialogs) {
				text.AppendLine("-- " + dialog.Heading.Replace("\r", ""));
				Print(dialog, "  ", text);
			}
			if (TextInputDialog.Running != null)
				text.AppendLine("-- keyboard: " + TextInputDialog.Running.Text);
			Console.Write(text);
		}

		private static void Print(Widget parent, string indent, StringBuilder text)
		{
			if (!(parent is ListPanel list)) {
				foreach (var child in parent.Children)
					PrintWidget(child, indent, text);
				return;
			}
			int first = 0;
			foreach (var section in list.Sections) {
				if (list.ShowSection && (section.ItemCount > 0 || list.ShowEmptySection))
					text.AppendLine(indent + "# " + section.Title);
				for (int i = first; i < first + section.ItemCount && i < list.Items.Count; i++)
					PrintWidget(list.Items[i], indent, text);
				first += section.ItemCount;
			}
		}

		private static void PrintWidget(Widget widget, string indent, StringBuilder text)
		{
			if (!widget.Visible)
				return;
			string inner = indent + "  ";
			if (widget is ListPanelItem item)
				text.AppendLine(indent + item.Index + ":");
			else if (widget.Name != null || widget.Shows != null)
				text.AppendLine(indent + widget.Name + (widget.Shows == null ? "" : " " + widget.Shows));
			else
				inner = indent;
			Print(widget, inner, text);
		}
	}
}
