using System;

namespace BradeVel.Drivers.ROCDH485
{
	/// <summary>
	/// デバイスコントロールクラス (the bit, word and system device groups share it)
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public DeviceControl()
		{
		}
	}
}
