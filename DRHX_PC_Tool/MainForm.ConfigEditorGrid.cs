using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using LANNERIO.DataTypes;
using LANNERIO.DV.Common;

using DRHX_PC_Tool;

namespace DRHX_PC_Tool
{
    public partial class MainForm : Form
    {
        #region datagridview -> controller config/state
        bool LoadingConfigDiscriptor = false;
        bool ConfigEdit_DoNotHandleValueChange = false;
        private void DataGridViewMotorRotorConfig_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Set while the whole grid is being rebuilt from the config. Cell writes during
                // the rebuild must not be copied back as user edits.
                if (LoadingConfigDiscriptor == true)
                {
                    return;
                }
                // Each branch writes one cell into the stored description, then re-renders the
                // row. That normalises the text shown and recomputes the out-of-range highlight.
                switch (dataGridViewMotorRotorConfig.Columns[e.ColumnIndex].Name)
                {
                    case "ColumnName":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnName");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnOffset":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnOffset");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnBit":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnBit");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnDataType":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnDataType");
                        // This runs between the copy and the re-render so the row reflects the new
                        // data type before its cells are rewritten.
                        DataGridViewMotorRotorConfig_CellDataTypeChangedUpdate(e.RowIndex, true);
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnResolution":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnResolution");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnValue":
                        // Set while MotorRotorConfig_CopyConfigToGridView rewrites the value
                        // column. It stops the refresh from feeding back into the config.
                        if (ConfigEdit_DoNotHandleValueChange == false)
                        {
                            DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnValue");
                            // A value write goes through SetData, which can affect how other
                            // entries read back. So every ColumnValue cell is refreshed, not only
                            // the edited row.
                            MotorRotorConfig_CopyConfigToGridView();
                            MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        }
                        break;
                    case "ColumnMin":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnMin");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnMax":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnMax");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnDefault_Value":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnDefault_Value");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnUnit":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnUnit");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    case "ColumnDescription":
                        DataGridViewMotorRotorConfig_CopyToConfigDescription(e.RowIndex, "ColumnDescription");
                        MotorRotorConfig_CopyConfigDescriptionToGridView(e.RowIndex);
                        break;
                    default:
                        // Every grid column must be listed here. Adding a column without a case
                        // makes any edit to it throw.
                        throw new ArgumentException("Unkown Column");
                }
            }
        }
        private void DataGridViewMotorRotorConfig_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The new-row placeholder sits after every committed row, so the row the user just
            // started typing into is one before it. For example, with 3 stored rows plus the
            // placeholder, e.Row.Index is 4 and the new entry is inserted at 3.
            int index = e.Row.Index - 1;
            // Mono also raises this event for the placeholder row when the grid is created
            // (Index 0); no row was started by the user then.
            if (index < 0)
            {
                return;
            }
            ControllerMotorRotorUserConfig.Insert(index);
            MotorRotorConfig_CopyConfigDescriptionToGridView(index);
        }
        private void DataGridViewMotorRotorConfigUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Keeps the stored descriptions aligned with the grid rows by index before the grid
            // removes the row.
            ControllerMotorRotorUserConfig.RemoveRange(e.Row.Index, 1);
        }
        private void DataGridViewMotorRotorConfig_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Empty text and names skip the type checks. Emptied cells are later replaced by
            // defaults when copied to the config.
            if (e.FormattedValue.ToString() != "" && dataGridViewMotorRotorConfig.Columns[e.ColumnIndex].Name != "ColumnName")
            {
                switch (dataGridViewMotorRotorConfig.Columns[e.ColumnIndex].Name)
                {
                    case "ColumnOffset":
                        if (int.TryParse(e.FormattedValue.ToString(), out int _) == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "ColumnBit":
                        if (byte.TryParse(e.FormattedValue.ToString(), out byte _) == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "ColumnDataType":
                        // The enum name check is case-sensitive, so the text must match a
                        // Config_t.DataType member exactly.
                        if (Enum.TryParse(e.FormattedValue.ToString(), out Config_t.DataType _) == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "ColumnResolution":
                        bool isNumber = float.TryParse(e.FormattedValue.ToString(), out float resolution);
                        // Resolution must be strictly positive. Zero, a negative number or text
                        // that does not parse is rejected.
                        if ((isNumber == false) || (resolution <= 0))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "ColumnValue":
                    case "ColumnMin":
                    case "ColumnMax":
                    case "ColumnDefault_Value":
                        // Value, Min, Max and Default are checked against the row's own data type.
                        // If that type is missing or does not parse, the entry is accepted without
                        // a check.
                        if((dataGridViewMotorRotorConfig.Rows[e.RowIndex].Cells["ColumnDataType"].Value != null)
                            && (Enum.TryParse(dataGridViewMotorRotorConfig.Rows[e.RowIndex].Cells["ColumnDataType"].Value.ToString(), out Config_t.DataType dataType) == true)) 
                        {
                            try
                            {
                                switch (dataType)
                                {
                                    case Config_t.DataType.Bit:
                                        // The parse result is discarded. Only a thrown exception
                                        // matters here, and the catch below turns it into
                                        // e.Cancel.
                                        bool.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.U4:
                                        Nibble.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.U8:
                                        byte.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.S8:
                                        sbyte.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.U16:
                                        ushort.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.S16:
                                        short.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.U24:
                                        U24.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.U32:
                                        uint.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.S32:
                                        int.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.Frac16:
                                        Frac16.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.SFrac16:
                                        SFrac16.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.Variant:
                                        ControllerConfigVariant.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.MotorFanConfigVariant:
                                        MotorFanConfigVariant.Parse(e.FormattedValue.ToString());
                                        break;
                                    case Config_t.DataType.UserConfigVariant:
                                        UserConfigVariant.Parse(e.FormattedValue.ToString());
                                        break;
                                    // InfoText entries accept any text.
                                    case Config_t.DataType.InfoText:
                                        break;
                                    default:
                                        e.Cancel = true;
                                        break;
                                }
                            }
                            catch(Exception)
                            {
                                e.Cancel = true;
                            }
                        }
                        break;
                    case "ColumnUnit":
                    case "ColumnDescription":
                        break;
                    default:
                        throw new Exception();
                }
            }
            // On rejection, the cell goes back to its previous value and a beep plays. Focus then
            // stays in the cell.
            if (e.Cancel == true)
            {
                dataGridViewMotorRotorConfig.CancelEdit();
                System.Media.SystemSounds.Beep.Play();
            }
        }
        #endregion

        private void ComboBoxMotorRotorConfig_ConfigTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            ControllerMotorRotorUserConfig.ConfigType = (ConfigType_t)comboBoxMotorRotorConfigConfigType.SelectedIndex;
        }

        /// <summary>
        /// Copies one grid row into ContentDescriptions[index]. An empty column argument copies
        /// every field. A missing or invalid data type falls back to U16, and later field
        /// conversions use that same type.
        /// </summary>
        private void DataGridViewMotorRotorConfig_CopyToConfigDescription(int index, string column = "")
        {
            if ((dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDataType"].Value == null) || (Enum.TryParse(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDataType"].Value.ToString(), out Config_t.DataType dataType) == false))
            {
                dataType = Config_t.DataType.U16;
            }
            if ((column == "ColumnName") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnName"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Name = dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnName"].Value.ToString();
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Name = "";
                }
            }
            if ((column == "ColumnOffset") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnOffset"].Value != null)
                {
                    // If the text does not parse, TryParse writes 0 into the out field, so the
                    // stored Offset becomes 0 rather than keeping its old value.
                    int.TryParse(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnOffset"].Value.ToString(), out ControllerMotorRotorUserConfig.ContentDescriptions[index].Offset);
                }
            }
            if ((column == "ColumnBit") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnBit"].Value != null)
                {
                    byte.TryParse(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnBit"].Value.ToString(), out ControllerMotorRotorUserConfig.ContentDescriptions[index].bit);
                }
            }
            if ((column == "ColumnDataType") || (column == ""))
            {
                ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType = dataType;
            }
            if ((column == "ColumnResolution") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnResolution"].Value != null)
                {
                    // float.Parse throws on unparsable text. CellValidating normally rejects such
                    // text first.
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Resolution = float.Parse(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnResolution"].Value.ToString());
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Resolution = 1;
                }
            }
            
            
            if ((column == "ColumnValue") || (column == ""))
            {
                if ((dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnValue"].Value != null) && (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDataType"].Value != null))
                {
                    // Text that does not parse as the data type becomes that type's default value
                    // instead of throwing.
                    var value = DataGridViewMotorRotorConfig_ConvertDataType(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnValue"].Value, dataType);
                    ControllerMotorRotorUserConfig.SetData(value, index);
                }
                else
                {
                    // An empty value cell resets the stored data to the type's default value.
                    ControllerMotorRotorUserConfig.SetData(Config_t.GetDefaultValue(ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType), index);
                }
            }
            if ((column == "ColumnMin") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMin"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Min = DataGridViewMotorRotorConfig_ConvertDataType(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMin"].Value, dataType);
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Min = Config_t.GetDefaultValue(ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType);
                }
            }
            if ((column == "ColumnMax") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMax"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Max = DataGridViewMotorRotorConfig_ConvertDataType(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMax"].Value, dataType);
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Max = Config_t.GetDefaultValue(ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType);
                }
            }
            if ((column == "ColumnDefault_Value") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDefault_Value"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].DefaultValue = DataGridViewMotorRotorConfig_ConvertDataType(dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDefault_Value"].Value, dataType);
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].DefaultValue = Config_t.GetDefaultValue(ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType);
                }
            }
            if ((column == "ColumnUnit") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnUnit"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Unit = dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnUnit"].Value.ToString();
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Unit = "";
                }
            }
            if ((column == "ColumnDescription") || (column == ""))
            {
                if (dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDescription"].Value != null)
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Description = dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDescription"].Value.ToString();
                }
                else
                {
                    ControllerMotorRotorUserConfig.ContentDescriptions[index].Description = "";
                }
            }
        }
        /// <summary>
        /// Pushes only the value column of every row into the config, in row order.
        /// </summary>
        private void DataGridViewMotorRotorConfig_CopyValueToConfig()
        {
            for (int j = 0; j < ControllerMotorRotorUserConfig.ContentDescriptions.Length; j++)
            {
                DataGridViewMotorRotorConfig_CopyToConfigDescription(j, "ColumnValue"); 
            }
        }

        private void MotorRotorConfig_CopyConfigToGridView()
        {
            if (ControllerMotorRotorUserConfig.ContentDescriptions != null)
            {
                // Rewriting ColumnValue cells fires CellValueChanged. Without this flag, the
                // handler would copy each value back into the config and then call this method
                // again, recursing.
                ConfigEdit_DoNotHandleValueChange = true;
                for (int j = 0; j < ControllerMotorRotorUserConfig.ContentDescriptions.Length; j++)
                {
                    MotorRotorConfig_CopyConfigDescriptionToGridView(j, "ColumnValue");
                }
                ConfigEdit_DoNotHandleValueChange = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole grid from the config. Everything previously in the grid is discarded.
        /// </summary>
        private void MotorRotorConfig_CopyAllConfigDescriptionsToGridView()
        {
            if (ControllerMotorRotorUserConfig.ContentDescriptions != null)
            {
                LoadingConfigDiscriptor = true;
                dataGridViewMotorRotorConfig.Rows.Clear();
                for (int j = 0; j < ControllerMotorRotorUserConfig.ContentDescriptions.Length; j++)
                {
                    // MotorRotorConfig_CopyConfigDescriptionToGridView writes every cell, and each
                    // write raises CellValueChanged. While the flag is set, that handler returns
                    // at once, so partly filled rows are never copied back into the config.
                    LoadingConfigDiscriptor = true;
                    int index = dataGridViewMotorRotorConfig.Rows.Add();
                    MotorRotorConfig_CopyConfigDescriptionToGridView(index);
                    LoadingConfigDiscriptor = false;
                    // This runs after the flag is cleared, so the data-type dependent update sees
                    // a fully populated row.
                    DataGridViewMotorRotorConfig_CellDataTypeChangedUpdate(j, false);
                }
                LoadingConfigDiscriptor = false;
            }
            // Setting SelectedIndex fires the combo box handler, which writes the same ConfigType
            // back into the config.
            comboBoxMotorRotorConfigConfigType.SelectedIndex = (int)ControllerMotorRotorUserConfig.ConfigType;
            dataGridViewMotorRotorConfig.Update();
        }
        /// <summary>
        /// Writes one description into its grid row. An empty column argument writes every cell.
        /// The value cell is highlighted yellow when the stored data is outside the range from Min
        /// to Max.
        /// </summary>
        private void MotorRotorConfig_CopyConfigDescriptionToGridView(int index, string column = "")
        {
            if ((ControllerMotorRotorUserConfig.ContentDescriptions != null) && (ControllerMotorRotorUserConfig.ContentDescriptions.Length > index))
            {
                Config_t.ContentDescription_t ContentDescription = ControllerMotorRotorUserConfig.ContentDescriptions[index];
                // Mono raises CellValueChanged for every cell write, also of an equal value, and the
                // handler renders the row again: the writes below must not re-enter it.
                bool loading = LoadingConfigDiscriptor;
                LoadingConfigDiscriptor = true;
                // Pads the grid with rows up to the index. When the row count equals the index, no
                // row is added, so the row must already exist there.
                while(dataGridViewMotorRotorConfig.Rows.Count < index)
                {
                    dataGridViewMotorRotorConfig.Rows.Add();
                }
                if ((column == "ColumnName") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnName"].Value = ContentDescription.Name;
                }
                if ((column == "ColumnOffset") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnOffset"].Value = ContentDescription.Offset;
                }
                if ((column == "ColumnBit") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnBit"].Value = ContentDescription.bit;
                }
                if ((column == "ColumnDataType") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDataType"].Value = ContentDescription.DataType.ToString();
                }
                if ((column == "ColumnResolution") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnResolution"].Value = ContentDescription.Resolution;
                }
                if ((column == "ColumnValue") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnValue"].Value = ControllerMotorRotorUserConfig.GetData(index);
                }
                if ((column == "ColumnMin") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMin"].Value = ContentDescription.Min;
                }
                if ((column == "ColumnMax") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnMax"].Value = ContentDescription.Max;
                }
                if ((column == "ColumnDefault_Value") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDefault_Value"].Value = ContentDescription.DefaultValue;
                }
                if ((column == "ColumnUnit") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnUnit"].Value = ContentDescription.Unit;
                }
                if ((column == "ColumnDescription") || (column == ""))
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnDescription"].Value = ContentDescription.Description;
                }
                LoadingConfigDiscriptor = loading;
                object dataInObject = ControllerMotorRotorUserConfig.GetData(index);
                if (ControllerMotorRotorUserConfig.ContentDescriptions[index].CheckIfInRange(dataInObject) == true)
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnValue"].Style.BackColor = ApplicationLookAndFeel.TextBoxBackGround;
                }
                else
                {
                    dataGridViewMotorRotorConfig.Rows[index].Cells["ColumnValue"].Style.BackColor = Color.Yellow;
                }
            }
            // Runs even when the index is past the end of ContentDescriptions, so the row must
            // already exist in the grid. For the new-row placeholder, the EndEdit /
            // NotifyCurrentCellDirty pairs commit the pending edit so the placeholder becomes a
            // real row.
            if (dataGridViewMotorRotorConfig.Rows[index].IsNewRow)
            {
                dataGridViewMotorRotorConfig.EndEdit();
                dataGridViewMotorRotorConfig.NotifyCurrentCellDirty(true);
                dataGridViewMotorRotorConfig.EndEdit();
                dataGridViewMotorRotorConfig.NotifyCurrentCellDirty(false);
            }
        }
        /// <summary>
        /// Never throws. A conversion failure yields the default value for the data type.
        /// </summary>
        private object DataGridViewMotorRotorConfig_ConvertDataType(object cellValue,Config_t.DataType dataType)
        {
            try
            {
                return Config_t.Parse(cellValue.ToString(), dataType);
            }
            catch
            {
                return Config_t.GetDefaultValue(dataType);
            }
        }
    }
}
