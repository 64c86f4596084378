/*
 * Builds URLs for static assets served under /_content/ followed by this library's assembly name.
 * Assets are grouped into css, images, lib and scripts folders, optionally with a cache-busting
 * query.
 */
using System;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

public static class WwwRoot
{
	/// <summary>
	/// Taken from the assembly holding ClientBlazorSharedLayer, whose name forms the static-content
	/// path.
	/// </summary>
	static readonly string _assemblyName = typeof(ClientBlazorSharedLayer).Assembly.GetName().Name!;

	public static readonly string BasePath = $"/_content/{_assemblyName}/";

	public static string Css(string fileName) =>
		Css(fileName, appendCacheBuster: false);

	public static string Css(string fileName, bool appendCacheBuster) =>
		Format("css", fileName, appendCacheBuster);

	public static string Image(string fileName) =>
		Image(fileName, appendCacheBuster: false);

	public static string Image(string fileName, bool appendCacheBuster) =>
		Format("images", fileName, appendCacheBuster);

	public static string Lib(string fileName) =>
		Lib(fileName, appendCacheBuster: false);

	public static string Lib(string fileName, bool appendCacheBuster) =>
		Format("lib", fileName, appendCacheBuster);

	public static string Script(string fileName) =>
		Script(fileName, appendCacheBuster: false);

	public static string Script(string fileName, bool appendCacheBuster) =>
		Format("scripts", fileName, appendCacheBuster);

	/// <summary>
	/// Script("JsUtils.js", true) gives BasePath plus "scripts/JsUtils.js?ts=" and a twelve-digit
	/// UTC stamp; without the flag the null interpolates as nothing.
	/// </summary>
	static string Format(string subDir, string fileName, bool appendCacheBuster) =>
		$"{BasePath}{subDir}/{fileName}{(appendCacheBuster ? CacheBuster : null)}";

	/// <summary>
	/// Evaluated on every access, so the stamp changes each UTC minute.
	/// </summary>
	static FormattableString CacheBuster =>
		$"?ts={DateTime.UtcNow:yyyyMMddHHmm}";
}
