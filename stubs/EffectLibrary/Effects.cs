// Stand-in for the shader effects library: the effects that Page applies, holding the settings it
// gives them. Their pixel shaders are the renderer's and are not rebuilt.
namespace EffectLibrary {
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Effects;

	public class RippleEffect : ShaderEffect {
		public Point Center { get; set; }
		public double Amplitude { get; set; }
		public double Frequency { get; set; }
		public double Phase { get; set; }
	}

	public class SmoothMagnifyEffect : ShaderEffect {
		public Point Center { get; set; }
		public double InnerRadius { get; set; }
		public double OuterRadius { get; set; }
	}

	public class ColorKeyAlphaEffect : ShaderEffect {
		public Color ColorKey { get; set; }
	}
}
