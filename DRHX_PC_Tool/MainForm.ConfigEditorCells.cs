namespace DRHX_PC_Tool
{
 partial class MainForm
 {
        #region dataGridViewMotorRotorConfig
  /// <summary>
  /// Sets up the cells of grid row index for the DataType named in its DataType cell, and stores
  /// that type in ContentDescriptions[index]. The grid and the config must therefore share row
  /// indexes. Description cells open for editing only at access level OJINTERN. With update false
  /// the grid is not refreshed here.
  /// </summary>
  void DataGridViewMotorRotorConfig_CellDataTypeChangedUpdate(int index, bool update = true)
  {
   LANNERIO.DataTypes.Config_t.DataType dataType;
   // The transparent fore colour hides whatever value a gray cell still holds.
   var GRAY_TEXTBOX = new System.Windows.Forms.DataGridViewCellStyle { ForeColor = System.Drawing.Color.Transparent, BackColor = System.Drawing.Color.Gray, NullValue = null };
   var WHITE_TEXTBOX = new System.Windows.Forms.DataGridViewCellStyle { ForeColor = System.Drawing.Color.Black, BackColor = System.Drawing.Color.White, NullValue = null };


   // The DataType cell must hold a value, since ToString is called on it. Enum.TryParse is
   // case-sensitive and also takes digits, so "99" parses to an undefined type and reaches
   // default. Text that does not parse falls back to U32.
   if( System.Enum.TryParse<LANNERIO.DataTypes.Config_t.DataType>( dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDataType.Name].Value.ToString(), out dataType ) )
   {
    this.ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType = dataType;
   }
   else
   {
    dataType = LANNERIO.DataTypes.Config_t.DataType.U32;
    this.ControllerMotorRotorUserConfig.ContentDescriptions[index].DataType = dataType;
   }


   //Event handler explicit disable
   this.ConfigEdit_DoNotHandleValueChange = true;
   // Value-change handling stays off while the cells below are rewritten, and is turned back on
   // after the switch.
   switch( dataType )
   {
    case LANNERIO.DataTypes.Config_t.DataType.Bit:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = WHITE_TEXTBOX;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = true;
     // Max and Min of a Bit are fixed at true and false and locked.
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Value = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Value = false;
     
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     // The Value cell becomes a check box whose checked and unchecked values are the strings
     // "True" and "False" from bool.ToString.
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewCheckBoxCell { FalseValue = false.ToString(), TrueValue = true.ToString(), Value = false.ToString(), Style = { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter } };
     // Value stays editable at every access level; only the description columns follow OJINTERN.
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].ReadOnly = false;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewCheckBoxCell { FalseValue = false.ToString(), TrueValue = true.ToString(), Value = false.ToString(), Style = { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter } };
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = false;

     break;

    // For numeric types the Bit column is locked and gray, every other description column opens
    // for OJINTERN, and both value cells become empty text cells.
    case LANNERIO.DataTypes.Config_t.DataType.U8:
    case LANNERIO.DataTypes.Config_t.DataType.U16:
    case LANNERIO.DataTypes.Config_t.DataType.U32:
    case LANNERIO.DataTypes.Config_t.DataType.U24:
    case LANNERIO.DataTypes.Config_t.DataType.S8:
    case LANNERIO.DataTypes.Config_t.DataType.S16:
    case LANNERIO.DataTypes.Config_t.DataType.S32:
    case LANNERIO.DataTypes.Config_t.DataType.Frac16:
    case LANNERIO.DataTypes.Config_t.DataType.SFrac16:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     // Replacing a cell drops the old cell's value and style, so a gray style set by InfoText, or
     // a check box from Bit, does not carry over.
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].ReadOnly = false;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";

     break;

    // The variant types lock Max and Min to the limits of their own variant table and leave Value
    // as free text.
    case LANNERIO.DataTypes.Config_t.DataType.Variant:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Value = LANNERIO.DV.Common.ControllerConfigVariant.MaxValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Value = LANNERIO.DV.Common.ControllerConfigVariant.MinValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";

     break;

    case LANNERIO.DataTypes.Config_t.DataType.MotorFanConfigVariant:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Value = LANNERIO.DV.Common.MotorFanConfigVariant.MaxValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Value = LANNERIO.DV.Common.MotorFanConfigVariant.MinValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";

     break;

    case LANNERIO.DataTypes.Config_t.DataType.UserConfigVariant:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Value = LANNERIO.DV.Common.UserConfigVariant.MaxValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = true;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Value = LANNERIO.DV.Common.UserConfigVariant.MinValue;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );
     
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";

     break;

    // U4 is like the numeric types, except that its Bit column also opens for OJINTERN.
    case LANNERIO.DataTypes.Config_t.DataType.U4:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = WHITE_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = ( this.AccessLevel != AccessLevel_t.OJINTERN );

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].ReadOnly = false;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";


     break;

    // InfoText locks and grays every column, including Value and Default Value, at every access
    // level.
    case LANNERIO.DataTypes.Config_t.DataType.InfoText:
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnBit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMax.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnMin.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnResolution.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnUnit.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].Value = "";
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnValue.Name].ReadOnly = true;

     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = null;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name] = new System.Windows.Forms.DataGridViewTextBoxCell();
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Style = GRAY_TEXTBOX;
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].Value = "";
     this.dataGridViewMotorRotorConfig.Rows[index].Cells[this.ColumnDefault_Value.Name].ReadOnly = true;

     break;

    // Reached only by a parsed value outside the cases above, such as an undefined number.
    default:
     throw new System.ArgumentException();
   }
   this.ConfigEdit_DoNotHandleValueChange = false;
   if( update )
   {
    this.dataGridViewMotorRotorConfig.Refresh();
   }
  }

  /// <summary>
  /// Inserts an empty description into the config and an empty grid row at the same index. It then
  /// recopies every description from that index on, so the rows below show their shifted entries.
  /// </summary>
  void ButtonMotorFanConfigDescriptorInsertLineClick( object sender, System.EventArgs e )
  {

   int insert_line_after = 0; //index where to insert the line after


   if( dataGridViewMotorRotorConfig.CurrentRow != null )
   {
    // The line goes below the current row: current row 2 gives index 3. On the new-row placeholder
    // it goes at the placeholder's own index instead, ahead of it.
    insert_line_after = dataGridViewMotorRotorConfig.CurrentRow.Index + 1;
    if( dataGridViewMotorRotorConfig.CurrentRow.IsNewRow )
    {
     --insert_line_after;
    }
   }
   else
   {
    // With no current row, a grid holding only the placeholder gets index 0, and any other grid
    // gets Count - 1, the last row's index.
    if( ( dataGridViewMotorRotorConfig.Rows.Count == 1 ) && ( dataGridViewMotorRotorConfig.Rows[0].IsNewRow ) )
    {
     insert_line_after = 0;
    }
    else
    {
     insert_line_after = dataGridViewMotorRotorConfig.Rows.Count - 1;
    }
   }

   // The config and the grid must take the line at the same index, or ContentDescriptions[i] no
   // longer matches grid row i for the copy below.
   this.ControllerMotorRotorUserConfig.Insert( insert_line_after );

   this.dataGridViewMotorRotorConfig.Rows.Insert( insert_line_after, 1 );

   // Rewrites rows from the inserted index up to ContentDescriptions.Length - 1. For example,
   // inserting at 3 with 11 entries after the insert copies entries 3 to 10.
   for( ; insert_line_after < this.ControllerMotorRotorUserConfig.ContentDescriptions.Length; ++insert_line_after )
   {
    MotorRotorConfig_CopyConfigDescriptionToGridView( insert_line_after, "" );
   }


  }




  #endregion



  #region Helper Functions
  /// <summary>
  /// Clamps into Minimum..Maximum first, because NumericUpDown.Value throws
  /// ArgumentOutOfRangeException outside that range. For example, 150 into 0..100 sets 100.
  /// </summary>
  static void SetNumberBoxWithAutoLimit( System.Windows.Forms.NumericUpDown numBox, decimal value )
  {
   if( value > numBox.Maximum ) value = numBox.Maximum;
   if( value < numBox.Minimum ) value = numBox.Minimum;
   numBox.Value = value;
  }


  /// <summary>
  /// Joins with '|' and then collapses repeated '|', so empty entries between others vanish: {"a",
  /// "", "b"} gives "a|b". A leading or trailing empty entry still leaves one '|', and an entry
  /// that itself holds '|' cannot be told apart afterwards. sa must not be null.
  /// </summary>
  static string StringArrayToString( string[] sa )
  {
   string s = "";
   for( int i = 0; i < sa.Length; ++i )
   {
    if( i > 0 ) s += '|';
    s += sa[i];
   }
   while( s.IndexOf( "||" ) >= 0 ) s = s.Replace( "||", "|" );

   return s;
  }
  /// <summary>
  /// Splits at every '|', so "" gives one empty entry and "a||b" gives {"a", "", "b"}.
  /// StringArrayToString never writes "||", so its output yields no empty middle entries. s must
  /// not be null.
  /// </summary>
  static string[] StringToStringArray( string s )
  {
   string[] sa = s.Split( '|' );
   for( int i = 0; i < sa.Length; ++i )
   {
    sa[i] = sa[i].Replace( "|", "" );
   }
   return sa;
  }

  #endregion

  /// <summary>
  /// sender must not be null. For controls, their Name is added to the text. skipFrames 2 skips
  /// this method and ReportError, so the message names the method that received the unknown sender.
  /// </summary>
  static void ReportUnknownSenderError( object sender )
  {
   var senderText = "";
   var senderType = sender.GetType();
   senderText = sender.ToString();
   if( typeof( System.Windows.Forms.Control ).IsAssignableFrom( senderType ) ){
    senderText += ", Name: " + ( sender as System.Windows.Forms.Control ).Name;
   }
   ReportError( "Unknown sender: " + senderText, 2 );
  }
  static void ReportError( string message, int skipFrames = 1 )
  {
   var stackFrame = new System.Diagnostics.StackFrame( skipFrames, true );
   System.Windows.Forms.MessageBox.Show( "Error: " + message + ", File: " + stackFrame.GetFileName()
     + ", Line: " + stackFrame.GetFileLineNumber() + ", Method:" + stackFrame.GetMethod().Name );
  }

  protected override void Dispose( bool disposing )
  {
   if( disposing && components != null )
   {
    components.Dispose();
   }
   base.Dispose( disposing );
  }

 }
}
