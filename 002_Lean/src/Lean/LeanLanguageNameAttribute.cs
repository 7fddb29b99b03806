/*
 * A field marker with no data; as a Unity PropertyAttribute, it can select a custom property
 * drawer.
 */
using UnityEngine;

namespace Lean
{
	public class LeanLanguageNameAttribute : PropertyAttribute
	{
		public LeanLanguageNameAttribute()
		{
		}
	}
}
