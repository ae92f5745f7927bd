using OJ.Controls;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Windows.Forms;
using OJ.Communication.DataAnalysis;
using LANNERIO.DataTypes;
using LANNERIO.DV.Common;
using OJ.Forms;
using OJ.Forms.Android;
using OJ.Forms.ChartControlV2;
using OJ.Modbus;

using OJ.Tool;
using DRHX_LowLevel;
using DRHX_PC_Tool;
namespace DRHX_PC_Tool
{
    partial class MainForm
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDefault_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnResolution;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOffset;
        private System.Windows.Forms.DataGridView dataGridViewMotorRotorConfig;
        private Config_t ControllerMotorRotorUserConfig;
        private System.Windows.Forms.ComboBox comboBoxMotorRotorConfigConfigType;
    }

}
