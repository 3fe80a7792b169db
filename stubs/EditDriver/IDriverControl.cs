// Stand-in for the host editor's driver base library, which can't be had: what the host calls on a panel.
namespace BradeVel.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
		/// <summary>Loads the panel from its store (bSave false) or saves it there (bSave true).</summary>
		uint DoDataExchange(bool bSave);
	}
}
