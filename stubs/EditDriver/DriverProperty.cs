// Stand-in for the host editor's driver base library, which can't be had: the base of a driver's entry class.
using System.Collections.Generic;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverProperty
	{
		private readonly Dictionary<uint, DriverAPIs> m_Stores = new Dictionary<uint, DriverAPIs>();

		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			return null;
		}

		/// <summary>The number stored under Key for that driver, 0 when there is none.</summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			string value;
			uint number;
			return DriverAPIs(DriverID).Values.TryGetValue(Key, out value) && uint.TryParse(value, out number) ? number : 0;
		}

		public virtual object GetPropertySummary(uint DriverID, string strKey)
		{
			return null;
		}

		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}

		/// <summary>The settings store of that driver, the same one on every call.</summary>
		public DriverAPIs DriverAPIs(uint DriverID)
		{
			DriverAPIs store;
			if (!m_Stores.TryGetValue(DriverID, out store))
			{
				store = new DriverAPIs();
				m_Stores[DriverID] = store;
			}
			return store;
		}
	}
}
