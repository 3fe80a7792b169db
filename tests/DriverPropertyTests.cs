// Each job of ../shared/JOBS.md through DriverProperty, as the host calls it, then the rules they rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.ROCDH485;
using Xunit;

/// <summary>
/// Each test gets its own instance, because xUnit builds the class anew for every test, so the
/// driver and the store of driver 1 start empty each time and no test sees another's values or
/// defaults.
/// </summary>
public class DriverPropertyTests
{
	private readonly BradeVel.Drivers.ROCDH485.DriverProperty driver = new BradeVel.Drivers.ROCDH485.DriverProperty();
	/// <summary>
	/// Fetched once in the constructor. The base DriverAPIs(1) hands back the same object on every
	/// call, which is what lets the tests compare it by reference with the DriverAPIs of each panel
	/// that NewGUI(1, ...) returns.
	/// </summary>
	private readonly DriverAPIs store;

	public DriverPropertyTests()
	{
		store = driver.DriverAPIs(1);
	}

	/// <summary>
	/// ControlGet searches nested controls, so names inside radio panels or group boxes are found.
	/// A name that is absent gives null, and the cast lets that null through. A control of another
	/// type throws InvalidCastException.
	/// </summary>
	private static T Get<T>(IDriverControl panel, string name) where T : Control
	{
		return (T)((DriverControl)panel).ControlGet(name);
	}

	// Types into a spin box's text box, as a user does: the spin box's Value is not yet committed.
	private static void Type(NumericUpDown spin, string text)
	{
		// Single throws unless the spin box holds exactly one TextBox child. Writing there leaves
		// Value as it was, so a save sees the typed text and the old Value side by side.
		spin.Controls.OfType<TextBox>().Single().Text = text;
	}

	/// <summary>
	/// Takes alternating keys and values and overwrites keys that are already present. An odd count
	/// throws IndexOutOfRangeException on the last key.
	/// </summary>
	private static void Fill(Dictionary<string, string> values, params string[] keysAndValues)
	{
		for (int i = 0; i < keysAndValues.Length; i += 2)
		{
			values[keysAndValues[i]] = keysAndValues[i + 1];
		}
	}

	/// <summary>
	/// The store is filled before the panel is made and loaded. Values filled afterwards would not
	/// show until the next DoDataExchange(false).
	/// </summary>
	private IDriverControl Load(string group, params string[] keysAndValues)
	{
		Fill(store.Values, keysAndValues);
		IDriverControl panel = driver.NewGUI(1, group);
		panel.DoDataExchange(false);
		return panel;
	}

	[Fact]
	public void NameAndMakerComeFromTheStringTable()
	{
		Assert.Equal("DH485", driver.GetPropertyName(1));
		Assert.Equal("Rockwell Automation", driver.GetPropertyMakerName(1));
	}

	[Fact]
	public void PortPanelOffersOnlyWhatTheLinkUses()
	{
		// IsType needs the exact type, so the base library's PortSIOControl alone would fail here.
		var port = Assert.IsType<BradeVel.Drivers.ROCDH485.PortSIOControl>(driver.NewGUI(1, "guiportsio"));
		Assert.Same(store, port.DriverAPIs);
		Assert.Equal("guiportsio", port.Group);
		Assert.Equal(new[] { "9600", "19200" }, Get<ComboBox>(port, "cbSpeed").Items.Cast<string>());
		foreach (string name in new[] { "rdRS422_4", "panel2", "lbLength", "panel3", "lbParity", "panel4", "lbStop", "rdFlowXONXOFF" })
		{
			Assert.False(port.ControlGet(name).Enabled, name);
		}
		Assert.False(port.ControlGet("lbStation").Visible);
		Assert.False(port.ControlGet("udStation").Visible);
		Control button = port.ControlGet("bnDefault");
		// With the base layout the Default button sits at 355,267 and is 75 by the default button
		// height of 23. Its corner is then 430,290, the panel's size.
		Assert.Equal(port.Size, new System.Drawing.Size(button.Right, button.Bottom));
		Control group = port.ControlGet("groupDH485Protocol");
		Assert.Equal("DH485", group.Text);
		// Sorted so the check does not depend on the order in which the labels were added.
		Assert.Equal(new[] { "Maximum ID", "Source ID" }, group.Controls.OfType<Label>().Select(label => label.Text).OrderBy(text => text));
		Assert.Equal(2, group.Controls.OfType<NumericUpDown>().Count());
	}

	[Fact]
	public void PortSettingsLoadAndSave()
	{
		// Stored codes, not the shown text. For example, speed "0096" is expected to show as
		// "9600", length "2" as 8 bits, parity "4" as Odd, and flow "4" as ER.
		IDriverControl port = Load("guiportsio", "[sio],siotype", "1", "[sio],speed", "0096", "[sio],length", "2", "[sio],parity", "4",
			"[sio],stop", "2", "[sio],flow", "4", "[sio],timeout", "3", "[sio],retry", "2", "[sio],txwait", "10",
			"[sio],sourceid", "1", "[sio],maximumid", "31");
		Assert.True(Get<RadioButton>(port, "rdRS232c").Checked);
		Assert.Equal("9600", Get<ComboBox>(port, "cbSpeed").Text);
		Assert.True(Get<RadioButton>(port, "rdLength8").Checked);
		Assert.True(Get<RadioButton>(port, "rdParityOdd").Checked);
		Assert.True(Get<RadioButton>(port, "rdStop2").Checked);
		Assert.True(Get<RadioButton>(port, "rdFlowEr").Checked);
		Assert.Equal(10, Get<NumericUpDown>(port, "udTxWait").Value);

		// The saved codes run the other way. Combo index 1 is "19200" of { "9600", "19200" } and
		// is stored as "0192", RS422 2-wire is stored as "2", and flow None as "1".
		Get<RadioButton>(port, "rdRS422_2").Checked = true;
		Get<ComboBox>(port, "cbSpeed").SelectedIndex = 1;
		Get<RadioButton>(port, "rdFlowNone").Checked = true;
		// 127 and 255 are expected to be kept. The next test shows that 128 and 256 are refused.
		Get<NumericUpDown>(port, "udTimeout").Value = 127;
		Get<NumericUpDown>(port, "udRetry").Value = 255;
		Get<NumericUpDown>(port, "udSourceID").Value = 4;
		Get<NumericUpDown>(port, "udMaximumID").Value = 20;
		port.DoDataExchange(true);
		Assert.Equal("2", store.Values["[sio],siotype"]);
		Assert.Equal("0192", store.Values["[sio],speed"]);
		Assert.Equal("1", store.Values["[sio],flow"]);
		Assert.Equal("127", store.Values["[sio],timeout"]);
		Assert.Equal("255", store.Values["[sio],retry"]);
		Assert.Equal("4", store.Values["[sio],sourceid"]);
		Assert.Equal("20", store.Values["[sio],maximumid"]);
	}

	[Fact]
	public void PortSaveKeepsTheStoredValueOutsideTheDriversRanges()
	{
		IDriverControl port = Load("guiportsio", "[sio],timeout", "3", "[sio],retry", "2", "[sio],txwait", "1");
		Get<NumericUpDown>(port, "udRetry").Value = 256;
		Get<NumericUpDown>(port, "udTxWait").Value = 256;
		// Both 0 and 128 are expected to leave the earlier "3" in place. A refused spin box keeps
		// its stored value instead of writing the new one.
		foreach (int timeout in new[] { 0, 128 })
		{
			Get<NumericUpDown>(port, "udTimeout").Value = timeout;
			port.DoDataExchange(true);
			Assert.Equal("3", store.Values["[sio],timeout"]);
		}
		Assert.Equal("2", store.Values["[sio],retry"]);
		Assert.Equal("1", store.Values["[sio],txwait"]);
	}

	[Fact]
	public void MaximumIDClampsSourceID()
	{
		// A stored source ID of 20 above a maximum of 10 is expected to load as 10.
		var port = (BradeVel.Drivers.ROCDH485.PortSIOControl)Load("guiportsio", "[sio],sourceid", "20", "[sio],maximumid", "10");
		var source = Get<NumericUpDown>(port, "udSourceID");
		var maximum = Get<NumericUpDown>(port, "udMaximumID");
		Assert.Equal(10, source.Value);

		// Lowering the maximum is expected to pull the source ID's Maximum, and its Value, down
		// with it.
		maximum.Value = 6;
		Assert.Equal(6, source.Maximum);
		Assert.Equal(6, source.Value);

		// Here the source's Maximum is widened by hand. CheckSpin on the maximum spin box is
		// expected both to pass, since 6 is in range, and to set the limit on the source back to
		// 6.
		source.Maximum = 31;
		Assert.True(port.CheckSpin(maximum));
		Assert.Equal(6, source.Maximum);
	}

	[Fact]
	public void MachinePanelHoldsTheSeriesAndDestination()
	{
		var machine = Assert.IsType<MachineSIOControl>(driver.NewGUI(1, "guimachinesio"));
		Assert.Same(store, machine.DriverAPIs);
		Assert.Equal("guimachinesio", machine.Group);
		Assert.Equal(new[] { "SLC500", "MicroLogix1000", "MicroLogix1200/1500" }, Get<ComboBox>(machine, "cbPlcSeries").Items.Cast<string>());
		Assert.Equal("Destination ID", machine.lbDestinationID.Text);
		Assert.NotEmpty(machine.ControlGet("lbChangeSeriesWarning").Text);
		Assert.NotEmpty(machine.ControlGet("lbTargetNodeWarning").Text);
		Assert.Equal("Default", machine.bnDefault.Text);
	}

	[Fact]
	public void MachineSettingsLoadAndSave()
	{
		// Model "2" picks the third series, so the list order fixes the meaning of each stored
		// number.
		var machine = (MachineSIOControl)Load("guimachinesio", "[node],model", "2", "[node],destinationid", "7");
		var series = Get<ComboBox>(machine, "cbPlcSeries");
		Assert.Equal("MicroLogix1200/1500", series.Text);
		Assert.Equal(7, machine.udDestinationID.Value);

		series.SelectedIndex = 1;
		machine.udDestinationID.Value = 9;
		machine.DoDataExchange(true);
		Assert.Equal("1", store.Values["[node],model"]);
		Assert.Equal("9", store.Values["[node],destinationid"]);
	}

	[Fact]
	public void DestinationIDOutOfRangeFallsBackToTheLastExchangedValue()
	{
		var machine = (MachineSIOControl)Load("guimachinesio", "[node],destinationid", "7");
		// The typed "40" is not committed. The save is expected to keep "7" and to show 7 again.
		Type(machine.udDestinationID, "40");
		machine.DoDataExchange(true);
		Assert.Equal("7", store.Values["[node],destinationid"]);
		Assert.Equal(7, machine.udDestinationID.Value);

		machine.udDestinationID.Value = 12;
		machine.DoDataExchange(true);
		// A number just past the range, an empty text and a non-number are each expected to leave
		// the last saved "12" in place.
		foreach (string typed in new[] { "32", "", "x" })
		{
			Type(machine.udDestinationID, typed);
			machine.DoDataExchange(true);
			Assert.Equal("12", store.Values["[node],destinationid"]);
		}
	}

	[Fact]
	public void DefaultButtonsRestoreTheHostsDefaults()
	{
		// Defaults are filled before the panels load. SetDefaultValue resets only the keys that a
		// load has read, and only those that have a default.
		Fill(store.Defaults, "[sio],speed", "0192", "[sio],maximumid", "31", "[node],model", "0", "[node],destinationid", "1");
		IDriverControl port = Load("guiportsio", "[sio],speed", "0096", "[sio],maximumid", "5");
		IDriverControl machine = Load("guimachinesio", "[node],model", "2", "[node],destinationid", "7");

		// Each click restores that panel's keys and reloads it. So "0192" is expected to show as
		// "19200", and maximum ID 31 replaces 5.
		Get<Button>(port, "bnDefault").PerformClick();
		Get<Button>(machine, "bnDefault").PerformClick();
		Assert.Equal("0192", store.Values["[sio],speed"]);
		Assert.Equal("19200", Get<ComboBox>(port, "cbSpeed").Text);
		Assert.Equal(31, Get<NumericUpDown>(port, "udMaximumID").Value);
		Assert.Equal("0", store.Values["[node],model"]);
		Assert.Equal("SLC500", Get<ComboBox>(machine, "cbPlcSeries").Text);
		Assert.Equal(1, Get<NumericUpDown>(machine, "udDestinationID").Value);
	}

	[Fact]
	public void DeviceGroupsShareOnePanelAndUnknownGroupsGiveNull()
	{
		foreach (string group in new[] { "guibitdevice", "guiworddevice", "guidsystemdevice" })
		{
			// Each of the three device groups is expected to get a DeviceControl that keeps its
			// own group name.
			var device = Assert.IsType<DeviceControl>(driver.NewGUI(1, group));
			Assert.Equal(group, device.Group);
			Assert.Same(store, device.DriverAPIs);
		}
		Assert.Null(driver.NewGUI(1, "guiunknown"));
	}

	[Fact]
	public void SummariesListTheTitledKeysAsShown()
	{
		// No panel is loaded first. The summary is expected to load one itself and list its titled
		// keys in the order their titles were set.
		Fill(store.Values, "[node],model", "1", "[node],destinationid", "5", "[sio],sourceid", "3", "[sio],maximumid", "20");
		Assert.Equal(new[] { "PLC series: MicroLogix1000", "Destination ID: 5" }, Lines(driver.GetPropertySummary(1, "[node,summary]")));
		Assert.Equal(new[] { "Source ID: 3", "Maximum ID: 20" }, Lines(driver.GetPropertySummary(1, "[sio,summary]")));
		Assert.Null(driver.GetPropertySummary(1, "[device,summary]"));
	}

	private static string[] Lines(object summary)
	{
		// Splits on Environment.NewLine, the separator that GetSummary joins its lines with.
		return ((string)summary).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
	}

	[Fact]
	public void InQuiryGivesTheHostsAnswer()
	{
		store.Values["[sio],speed"] = "0192";
		// Expected to be 192. The base InQuiry's uint.TryParse accepts leading zeros.
		Assert.Equal(192u, driver.InQuiry(1, "[sio],speed"));
	}

	[Fact]
	public void DisposingTheMachinePanelRaisesClosedAfterTheBase()
	{
		var machine = (MachineSIOControl)driver.NewGUI(1, "guimachinesio");
		bool disposedWhenClosed = false;
		// Records IsDisposed at the moment Closed fires. True therefore means the event came after
		// the base Dispose had marked the control disposed.
		machine.Closed += (sender, e) => disposedWhenClosed = machine.IsDisposed;
		machine.Dispose();
		Assert.True(disposedWhenClosed);
	}
}
