// Stand-in for the host editor's driver base library, which can't be had: the settings store of one driver.
using System.Collections.Generic;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The host's settings of one driver: the values and the host's defaults, by key such as "[sio],speed".
	/// </summary>
	public class DriverAPIs
	{
		public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Defaults = new Dictionary<string, string>();
	}
}
