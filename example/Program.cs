/*
 * Shapes the first argument into cairo glyphs and clusters, prints the status and counts, draws
 * the text in black at 24 points on a white background and saves it as a PNG at the path in the
 * second argument.
 */
using System;
using System.Text;
using Cairo;

/// <summary>
/// Usage: Example.exe TEXT FILE.png. Shapes TEXT, prints the counts, draws it and writes the PNG.
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		var utf8 = Encoding.UTF8.GetBytes(args[0]);
		// Width is 20 pixels per UTF-16 char plus 20, so "abc" gives an 80 by 50 surface.
		using (var surface = new ImageSurface(Format.Argb32, 20 + 20 * args[0].Length, 50))
		using (var cr = new Context(surface))
		{
			cr.SetSourceRGB(1, 1, 1);
			cr.Paint();
			cr.SetSourceRGB(0, 0, 0);
			cr.SetFontSize(24);
			IntPtr glyphs = IntPtr.Zero, clusters = IntPtr.Zero, flags = IntPtr.Zero;
			// Null array pointers let cairo allocate them.
			var status = NativeMethodsEx.cairo_scaled_font_text_to_glyphs(cr.GetScaledFont().Handle, 10, 35, utf8, utf8.Length,
				ref glyphs, out int numGlyphs, ref clusters, out int numClusters, ref flags);
			Console.WriteLine("{0}: {1} glyphs, {2} clusters", status, numGlyphs, numClusters);
			NativeMethodsEx.cairo_show_text_glyphs(cr.Handle, utf8, utf8.Length, glyphs, numGlyphs, clusters, numClusters, flags);
			NativeMethodsEx.cairo_glyph_free(glyphs);
			NativeMethodsEx.cairo_text_cluster_free(clusters);
			surface.WriteToPng(args[1]);
		}
	}
}
