// Stand-in for UnityScript's runtime (UnityScript.Lang.dll), shipped with Unity: its growable Array.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
		public Array(int capacity) : base(capacity)
		{
		}
	}
}
