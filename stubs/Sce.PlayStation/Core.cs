// Stand-in for the device runtime (Sce.PlayStation.Core): no registry serves it, so this holds
// only what the app calls. Nothing is drawn; the touch screen is typed lines on standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Sce.PlayStation.HighLevel.UI;

namespace Sce.PlayStation.Core
{
	public struct Vector2
	{
		public float X;
		public float Y;

		public Vector2(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}

namespace Sce.PlayStation.Core.Imaging
{
	public enum FontAlias { System }

	public enum FontStyle { Regular, Bold }
}

namespace Sce.PlayStation.Core.Graphics
{
	public class FrameBuffer
	{
		public int Width { get; } = 960;
		public int Height { get; } = 544;
	}

	/// <summary>A 960x544 screen that draws nothing; SwapBuffers paces frames at about 60 a second.</summary>
	public class GraphicsContext
	{
		private readonly Stopwatch clock = Stopwatch.StartNew();

		public FrameBuffer Screen { get; } = new FrameBuffer();

		public void SetClearColor(float r, float g, float b, float a) { }

		public void Clear() { }

		public void SwapBuffers()
		{
			int wait = 1000 / 60 - (int)clock.ElapsedMilliseconds;
			if (wait > 0)
				Thread.Sleep(wait);
			clock.Restart();
		}
	}
}

namespace Sce.PlayStation.Core.Input
{
	/// <summary>One typed touch line (see the README).</summary>
	public class TouchData
	{
		public TouchData(string line) { Line = line; }

		public string Line { get; }
	}

	public static class Touch
	{
		private static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

		/// <summary>Queues a typed line; standard input and tests both come in here.</summary>
		public static void Push(string line) => lines.Enqueue(line);

		/// <summary>Hands on one line a frame, and none while a scene transition runs.</summary>
		public static List<TouchData> GetData(int deviceIndex)
		{
			var data = new List<TouchData>();
			if (!UISystem.InTransition && lines.TryDequeue(out string line))
				data.Add(new TouchData(line));
			return data;
		}

		internal static bool Idle => lines.IsEmpty;

		internal static void Clear() => lines.Clear();
	}
}

namespace Sce.PlayStation.Core.Environment
{
	public static class SystemParameters
	{
		public static float DisplayDpiX => 220f;
		public static float DisplayDpiY => 220f;

		/// <summary>The machine's culture, e.g. "ja-JP" under LANG=ja_JP.UTF-8.</summary>
		public static string Language => CultureInfo.CurrentCulture.Name;
	}

	public static class SystemEvents
	{
		private static volatile bool inputEnded;
		private static Thread reader;

		/// <summary>
		/// Starts reading typed lines from standard input; once it has ended and every line has
		/// been applied, this is the system's quit request and the program exits with 0.
		/// </summary>
		public static void CheckEvents()
		{
			if (reader == null) {
				reader = new Thread(() => {
					string line;
					while ((line = Console.ReadLine()) != null)
						Input.Touch.Push(line);
					inputEnded = true;
				}) { IsBackground = true };
				reader.Start();
			}
			if (inputEnded && Input.Touch.Idle && !UISystem.InTransition) {
				Console.Out.Flush();
				System.Environment.Exit(0);
			}
		}
	}

	public enum CommonDialogState { None, Running, Finished }

	public enum CommonDialogResult { OK, Canceled }

	/// <summary>The system keyboard: Open makes it Running, the typed line `enter TEXT` finishes it with OK.</summary>
	public class TextInputDialog
	{
		internal static TextInputDialog Running;

		public string Text { get; set; } = "";
		public CommonDialogState State { get; private set; }
		public CommonDialogResult Result { get; private set; }

		public void Open()
		{
			State = CommonDialogState.Running;
			Running = this;
		}

		internal void Finish(string text)
		{
			Text = text;
			Result = CommonDialogResult.OK;
			State = CommonDialogState.Finished;
			Running = null;
		}
	}
}
