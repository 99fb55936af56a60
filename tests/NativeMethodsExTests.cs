/*
 * Checks the native cairo text bindings on the three-byte ASCII string "Hi!" by shaping it with
 * and without cluster output and by drawing the shaped glyphs onto a small ARGB surface.
 */
using System;
using System.Text;
using Cairo;
using Xunit;

public class NativeMethodsExTests
{
	static readonly byte[] text = Encoding.UTF8.GetBytes("Hi!");

	[Fact]
	public void TextToGlyphsAndClusters()
	{
		using (var surface = new ImageSurface(Format.Argb32, 60, 30))
		using (var cr = new Context(surface))
		{
			IntPtr glyphs = IntPtr.Zero, clusters = IntPtr.Zero, flags = IntPtr.Zero;
			var status = NativeMethodsEx.cairo_scaled_font_text_to_glyphs(cr.GetScaledFont().Handle, 5, 20, text, text.Length,
				ref glyphs, out int numGlyphs, ref clusters, out int numClusters, ref flags);
			Assert.Equal(Status.Success, status);
			// Expects each of the three single-byte characters to map to one glyph and one
			// cluster.
			Assert.Equal(3, numGlyphs);
			Assert.Equal(3, numClusters);
			NativeMethodsEx.cairo_glyph_free(glyphs);
			NativeMethodsEx.cairo_text_cluster_free(clusters);
		}
	}

	[Fact]
	public void TextToGlyphsOnly()
	{
		using (var surface = new ImageSurface(Format.Argb32, 60, 30))
		using (var cr = new Context(surface))
		{
			var glyphs = IntPtr.Zero;
			// Passing zero pointers for the clusters, their count and the flags requests glyphs
			// only.
			var status = NativeMethodsEx.cairo_scaled_font_text_to_glyphs(cr.GetScaledFont().Handle, 5, 20, text, text.Length,
				ref glyphs, out int numGlyphs, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			Assert.Equal(Status.Success, status);
			Assert.Equal(3, numGlyphs);
			NativeMethodsEx.cairo_glyph_free(glyphs);
		}
	}

	[Fact]
	public void ShowTextGlyphsDraws()
	{
		using (var surface = new ImageSurface(Format.Argb32, 60, 30))
		using (var cr = new Context(surface))
		{
			IntPtr glyphs = IntPtr.Zero, clusters = IntPtr.Zero, flags = IntPtr.Zero;
			NativeMethodsEx.cairo_scaled_font_text_to_glyphs(cr.GetScaledFont().Handle, 5, 20, text, text.Length,
				ref glyphs, out int numGlyphs, ref clusters, out int numClusters, ref flags);
			NativeMethodsEx.cairo_show_text_glyphs(cr.Handle, text, text.Length, glyphs, numGlyphs, clusters, numClusters, flags);
			NativeMethodsEx.cairo_glyph_free(glyphs);
			NativeMethodsEx.cairo_text_cluster_free(clusters);
			// Flush writes pending drawing into memory before Data is read.
			surface.Flush();
			Assert.Equal(Status.Success, cr.Status);
			// A fresh ARGB surface starts as all zero bytes, so any nonzero byte shows that the
			// glyphs were painted.
			Assert.Contains(surface.Data, b => b != 0);
		}
	}
}
