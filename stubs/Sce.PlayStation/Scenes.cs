// Stand-in for the device runtime's UI toolkit: scenes, timed transitions and effects. Their time
// passes with UISystem.Update; nothing moves on a screen that is not drawn.
using System;

namespace Sce.PlayStation.HighLevel.UI
{
	public enum FourWayDirection { Left, Right }

	public enum CrossFadeTransitionInterpolator { Default, NextSceneCustom }

	public enum SlideInEffectInterpolator { DecelerationBoth }

	public delegate float AnimationInterpolator(float from, float to, float ratio);

	public static class AnimationUtility
	{
		public static float EaseOutCubicInterpolator(float from, float to, float ratio)
		{
			float rest = 1f - ratio;
			return from + (to - from) * (1f - rest * rest * rest);
		}
	}

	public class Scene
	{
		public Widget RootWidget { get; } = new Widget();
		public string Title { get; set; }
		public float DesignWidth { get; set; }
		public float DesignHeight { get; set; }

		protected virtual void OnUpdate(float elapsedTime) { }

		internal void Update(float elapsedTime) => OnUpdate(elapsedTime);
	}

	public abstract class Transition
	{
		/// <summary>In ms.</summary>
		public float Time { get; set; } = 300f;

		public event EventHandler TransitionStopped;

		internal void Stop() => TransitionStopped?.Invoke(this, EventArgs.Empty);
	}

	public class CrossFadeTransition : Transition
	{
		public CrossFadeTransition(float time, CrossFadeTransitionInterpolator interpolator)
		{
			Time = time;
			Interpolator = interpolator;
		}

		public CrossFadeTransitionInterpolator Interpolator { get; set; }
		public AnimationInterpolator CustomNextSceneInterpolator { get; set; }
	}

	public class FlipBoardTransition : Transition { }

	public class PushTransition : Transition
	{
		public FourWayDirection MoveDirection { get; set; }
	}

	public abstract class Effect
	{
		private float elapsed;

		/// <summary>In ms.</summary>
		public float Time { get; set; } = 300f;

		public event EventHandler EffectStopped;

		public void Start()
		{
			elapsed = 0f;
			UISystem.Effects.Add(this);
		}

		/// <summary>Lets the effect run; true once its time is over and EffectStopped is raised.</summary>
		internal bool Advance(float elapsedTime)
		{
			elapsed += elapsedTime;
			if (elapsed < Time)
				return false;
			EffectStopped?.Invoke(this, EventArgs.Empty);
			return true;
		}
	}

	public class TiltDropEffect : Effect { }

	public class SlideInEffect : Effect
	{
		public SlideInEffect(Widget widget, float time, FourWayDirection direction, SlideInEffectInterpolator interpolator)
		{
			// Only the time is kept. The widget, direction and interpolator are dropped, so
			// nothing slides in this stub, unlike the runtime, which moves the widget in from the
			// given side.
			Time = time;
		}
	}
}
