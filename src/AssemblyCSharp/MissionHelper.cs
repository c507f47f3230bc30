/*
 * Empty class with only a default constructor and no state or behavior.
 */
using UnityEngine;

namespace AssemblyCSharp
{
public class MissionHelper
{
	public MissionHelper ()
	{
	}
}
}
