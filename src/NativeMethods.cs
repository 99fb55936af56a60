using System;
using System.Runtime.InteropServices;

namespace Cairo
{
	/// <summary>
	/// Hand-written P/Invoke declarations for cairo text-to-glyph calls; every entry point uses
	/// Cdecl to match cairo's exported C functions.
	/// </summary>
	static class NativeMethodsEx
	{
		const string cairo = "libcairo-2.dll";

		/// <summary>
		/// Glyph and cluster arrays returned here are allocated by cairo and must be released with
		/// cairo_glyph_free and cairo_text_cluster_free, not by the .NET marshaller.
		/// </summary>
		[DllImport(cairo, CallingConvention = CallingConvention.Cdecl)]
		internal static extern Cairo.Status cairo_scaled_font_text_to_glyphs(
			IntPtr scaled_font,
			double x,
			double y,
			byte[] utf8,
			int utf8_len,
			ref IntPtr/*cairo_glyph_t**/glyphs,
			out int num_glyphs,
			ref IntPtr/*cairo_text_cluster_t**/clusters,
			out int num_clusters,
			ref IntPtr/*cairo_text_cluster_flags_t*/cluster_flags);

		/// <summary>
		/// Overload for callers that want glyphs only: passing IntPtr.Zero for clusters,
		/// num_clusters and cluster_flags asks cairo to skip cluster output.
		/// </summary>
		[DllImport(cairo, CallingConvention = CallingConvention.Cdecl)]
		internal static extern Cairo.Status cairo_scaled_font_text_to_glyphs(
			IntPtr scaled_font,
			double x,
			double y,
			byte[] utf8,
			int utf8_len,
			ref IntPtr/*cairo_glyph_t**/glyphs,
			out int num_glyphs,
			IntPtr clusters,
			IntPtr num_clusters,
			IntPtr cluster_flags);


		[DllImport(cairo, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void cairo_show_text_glyphs(
			IntPtr cr,
			byte[] utf8,
			int utf8_len,
			IntPtr glyphs,
			int num_glyphs,
			IntPtr clusters,
			int num_clusters,
			IntPtr cluster_flags);

		[DllImport(cairo, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void cairo_glyph_free(IntPtr glyphs);

		[DllImport(cairo, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void cairo_text_cluster_free(IntPtr clusters);

	}

	/// <summary>
	/// Rectangle object used by <see cref="Cairo.Region"/>s.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RectangleInt
	{
		/// <summary>
		/// X coordinate of the left side of the rectangle
		/// </summary>
		public int X;

		/// <summary>
		/// Y coordinate of the the top side of the rectangle
		/// </summary>
		public int Y;

		/// <summary>
		/// Width of the rectangle
		/// </summary>
		public int Width;

		/// <summary>
		/// Height of the rectangle
		/// </summary>
		public int Height;
	}

	/// <summary>
	/// Values must keep this order so In, Out, Part map to 0, 1, 2 as in cairo's region overlap
	/// enum.
	/// </summary>
	public enum RegionOverlap
	{
		/// <summary>    
		///The contents are entirely inside the region
		/// </summary>
		In,
		/// <summary>
		/// The contents are entirely outside the region
		/// </summary>
		Out,
		/// <summary>
		/// The contents are partially inside and partially outside the region
		/// </summary>
		Part
	}

}
