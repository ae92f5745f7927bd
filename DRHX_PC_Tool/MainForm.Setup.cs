/*
 * Fills the setup tab's serial, device and protocol combo boxes, and hides controls according to
 * access level. Initialisation binds fixed parity and stop-bit lists and sorted baud-rate lists,
 * then builds the protocol list, which can be rebuilt for a given version.
 */
using System.Windows.Forms;
using System.Linq;
using LANNERIO.Forms;

namespace DRHX_PC_Tool
{
	public partial class MainForm : Form
	{
		void tabPageSetupInit()
		{
			// Only these parity and stop-bit values are offered, so Mark, Space and OnePointFive
			// cannot be chosen.
			comboBoxSetupSerialParity.DataSource = new System.IO.Ports.Parity[] {System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even};
			comboBoxSetupSerialStopBits.DataSource = new System.IO.Ports.StopBits[] { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two };
			comboBoxSetupDeviceComParity.DataSource = new System.IO.Ports.Parity[] { System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even };
			comboBoxSetupDeviceComStopBits.DataSource = new System.IO.Ports.StopBits[] { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two };

			// Rates are sorted ascending, whatever order BaudRateList returns them in.
			comboBoxSetupSerialBaudRate.DataSource = LANNERIO.DRHX.HoldingRegister_t.BaudRateList().ToList().OrderBy(i => i).ToList();
			comboBoxSetupDeviceSerialBaudrate.DataSource = LANNERIO.DRHX.HoldingRegister_t.BaudRateList().ToList().OrderBy(i => i).ToList();

			ComportListSource.DataSource = ComportList;
			comboBoxSetupSerialComPort.DataSource = ComportListSource;

			// A default-constructed version gives the initial protocol list; calling this again
			// with another version rebuilds it.
			tabPageSetupPopultate(new LANNERIO.DV.Common.Version_t());
		}
		
		void tabPageSetupPopultate(LANNERIO.DV.Common.Version_t ver)
		{
			var protocols = LANNERIO.DRHX.Coils_t.GetListOfCombinationsOfProtocolAutodetectModes(ver).ToList();

			// For example, ModbusOJ on its own is removed, as is any combination lacking the
			// ModbusOJ bit.
			if (AccessLevel != AccessLevel_t.OJINTERN)
			{
				// Below OJINTERN, only protocol combinations that include a Modbus RTU slave plus
				// at least one other protocol are offered.
				protocols.RemoveAll(p => ((p&LANNERIO.DRHX.Coils_t.ProtocolAutodetect_t.ModbusOJ) == 0 || p == LANNERIO.DRHX.Coils_t.ProtocolAutodetect_t.ModbusOJ));
			}

			comboBoxSetupActiveProtocols.DataSource = protocols;
		}

		void SetupApplyAccessLevel()
		{
			// Users never see the device Modbus settings.
			if (AccessLevel == AccessLevel_t.User)
				groupBoxSetupDeviceMBusSettings.Hide();
		}

	}
}
