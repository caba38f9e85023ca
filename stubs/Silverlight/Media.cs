// Stand-in for Silverlight's System.Windows.Media: brushes, transforms, projections, effects and the
// animation clock. Animations set the properties they target as the plug-in advances the clock;
// nothing is drawn and no picture is decoded.
namespace System.Windows.Media {
	public struct Color {
		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public static Color FromArgb(byte a, byte r, byte g, byte b) {
			return new Color { A = a, R = r, G = g, B = b };
		}
	}

	public static class Colors {
		public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
	}

	public class Brush : DependencyObject {
	}

	public class SolidColorBrush : Brush {
		public SolidColorBrush(Color color) {
			Color = color;
		}
		public Color Color { get; set; }
	}

	public enum Stretch { UniformToFill }

	public class ImageBrush : Brush {
		public ImageSource ImageSource { get; set; }
		public Stretch Stretch { get; set; }
	}

	public class ImageSource : DependencyObject {
	}

	public class Transform : DependencyObject {
	}

	public class TranslateTransform : Transform {
		public double Y { get; set; }
	}

	public class Projection : DependencyObject {
	}

	public class PlaneProjection : Projection {
		public double RotationX { get; set; }
		public double RotationY { get; set; }
	}
}

namespace System.Windows.Media.Imaging {
	public class BitmapImage : ImageSource {
		public BitmapImage(Uri uriSource) {
			UriSource = uriSource;
		}
		public Uri UriSource { get; set; }
	}
}

namespace System.Windows.Media.Effects {
	public class Effect : DependencyObject {
	}

	public class ShaderEffect : Effect {
	}
}

namespace System.Windows.Media.Animation {
	using System.Collections.Generic;
	using System.Windows.Markup;

	public enum FillBehavior { HoldEnd }

	public struct RepeatBehavior {
		internal bool IsForever;
		public static RepeatBehavior Forever { get { return new RepeatBehavior { IsForever = true }; } }
	}

	public struct KeyTime {
		public TimeSpan TimeSpan { get; private set; }

		public static KeyTime FromTimeSpan(TimeSpan timeSpan) {
			return new KeyTime { TimeSpan = timeSpan };
		}
	}

	public abstract class Timeline : DependencyObject {
		internal DependencyObject Target;
		internal PropertyPath TargetProperty;
		internal string TargetName;
		// The target's value when the storyboard began.
		internal double Base;
		/// <summary>
		/// An unset Duration is a zero TimeSpan here, whereas Silverlight's default is Automatic,
		/// which a DoubleAnimation runs as one second.
		/// </summary>
		public Duration Duration { get; set; }
		public bool AutoReverse { get; set; }
		public RepeatBehavior RepeatBehavior { get; set; }
		/// <summary>
		/// FillBehavior is never read, so every animation here holds its end value; in Silverlight,
		/// an animation with FillBehavior set to Stop returns to its base value.
		/// </summary>
		public FillBehavior FillBehavior { get; set; }

		internal abstract double ValueAt(TimeSpan time);
	}

	[ContentProperty("Children")]
	public class Storyboard : Timeline {
		internal static TimeSpan Now;
		internal static readonly List<Storyboard> Running = new List<Storyboard>();
		private TimeSpan began;
		public List<Timeline> Children { get; } = new List<Timeline>();

		public static void SetTarget(Timeline timeline, DependencyObject target) {
			timeline.Target = target;
		}

		public static void SetTargetProperty(Timeline timeline, PropertyPath path) {
			timeline.TargetProperty = path;
		}

		public static void SetTargetName(Timeline timeline, string name) {
			timeline.TargetName = name;
		}

		// The last storyboard begun is applied last, so it wins over older ones on the same property.
		public void Begin() {
			began = Now;
			foreach (Timeline child in Children) child.Base = (double)Property(child).GetValue(child.Target);
			Running.Remove(this);
			Running.Add(this);
			Apply();
		}

		internal static void Advance(TimeSpan by) {
			Now += by;
			foreach (Storyboard story in Running) story.Apply();
		}

		private void Apply() {
			foreach (Timeline child in Children) Property(child).SetValue(child.Target, child.ValueAt(Now - began));
		}

		private static Reflection.PropertyInfo Property(Timeline child) {
			return child.Target.GetType().GetProperty(child.TargetProperty.Path);
		}

		internal override double ValueAt(TimeSpan time) {
			return Base;
		}
	}

	public class DoubleAnimation : Timeline {
		public double? From { get; set; }
		public double? To { get; set; }
		public double? By { get; set; }
		public IEasingFunction EasingFunction { get; set; }

		internal override double ValueAt(TimeSpan time) {
			TimeSpan length = Duration.TimeSpan, cycle = AutoReverse ? length + length : length;
			time = RepeatBehavior.IsForever ? TimeSpan.FromTicks(time.Ticks % cycle.Ticks) : time < cycle ? time : cycle;
			double progress = (time > length ? cycle - time : time) / length;
			if (EasingFunction != null) progress = EasingFunction.Ease(progress);
			double from = From ?? Base;
			return from + progress * ((To ?? from + (By ?? 0)) - from);
		}
	}

	[ContentProperty("KeyFrames")]
	public class DoubleAnimationUsingKeyFrames : Timeline {
		public List<DoubleKeyFrame> KeyFrames { get; } = new List<DoubleKeyFrame>();

		// Linear between frames, from the base value to the first; the last value is held.
		internal override double ValueAt(TimeSpan time) {
			double value = Base;
			TimeSpan at = TimeSpan.Zero;
			foreach (DoubleKeyFrame frame in KeyFrames) {
				if (time < frame.KeyTime.TimeSpan) return value + (frame.Value - value) * ((time - at) / (frame.KeyTime.TimeSpan - at));
				value = frame.Value;
				at = frame.KeyTime.TimeSpan;
			}
			return value;
		}
	}

	public abstract class DoubleKeyFrame : DependencyObject {
		public KeyTime KeyTime { get; set; }
		public double Value { get; set; }
	}

	public class LinearDoubleKeyFrame : DoubleKeyFrame {
	}

	public interface IEasingFunction {
		double Ease(double normalizedTime);
	}

	public enum EasingMode { EaseInOut }

	public class SineEase : IEasingFunction {
		public EasingMode EasingMode { get; set; }

		/// <summary>
		/// Ease ignores EasingMode and always gives the ease-in-out curve (1 − cos πt) / 2, so 0.5
		/// maps to 0.5; Silverlight's SineEase applies the mode, whose default is EaseOut.
		/// </summary>
		public double Ease(double normalizedTime) {
			return (1 - Math.Cos(normalizedTime * Math.PI)) / 2;
		}
	}
}
