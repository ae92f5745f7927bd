/*
 * Holds a product's production year, week, order number, batch serial and name, and converts them
 * to and from 19 Modbus holding registers. Register 0 packs year and week. Registers 1 and 2 split
 * the order number in base 10000. Register 3 is the batch serial. Register 4 onward hold the name
 * length and its ASCII bytes. The property setters reject out-of-range values, while
 * FromModbusRegisters writes the fields directly and wraps or truncates instead.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace LANNERIO.ModBus
{
    /// <summary>
    /// 产品ID
    /// </summary>
    public struct ProductID
    {
        /// <summary>
        /// The low byte is the year (0–99) and the high byte is the week (1–53). A default struct
        /// has 0 in both bytes.
        /// </summary>
        private UInt16 productionYearWeek;

        /// <summary>
        /// 年份
        /// </summary>
        public byte ProductionYear
        {
            get { return (byte)(productionYearWeek & 0xFF); }
            set
            {
                if (value > 99)
                    throw new ArgumentOutOfRangeException();
                // Masking with 0xFF00 keeps the week byte unchanged.
                productionYearWeek = (UInt16)((productionYearWeek & 0xFF00) | value);
            }
        }

        /// <summary>
        /// 周份
        /// </summary>
        public byte ProductionWeek
        {
            get { return (byte)(productionYearWeek >> 8); }
            set
            {
                if (value < 1 || value > 53)
                    throw new ArgumentOutOfRangeException();
                productionYearWeek = (UInt16)((productionYearWeek & 0xFF) | (value << 8));
            }
        }

        /// <summary>
        /// The upper limit of 99999999 keeps the number within two base-10000 registers.
        /// </summary>
        private Int32 productionOrderNumber;

        /// <summary>
        /// 订单序号
        /// </summary>
        public Int32 ProductionOrderNumber
        {
            get { return productionOrderNumber; }
            set
            {
                if (value > 99999999)
                    throw new ArgumentOutOfRangeException();
                productionOrderNumber = value;
            }
        }

        private UInt16 serialNumberOfBatch;

        /// <summary>
        /// 生产序号(批次)
        /// </summary>
        public UInt16 SerialNumberOfBatch
        {
            get { return serialNumberOfBatch; }
            set { serialNumberOfBatch = value; }
        }

        private string productName;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set
            {
                // 28 characters is the most the registers from 4 to 18 can hold.
                if (value != null && value.Length > 28)
                    throw new ArgumentOutOfRangeException();
                productName = value;
            }
        }

        /// <summary>
        /// 从Modbus寄存器构建产品ID
        /// </summary>
        /// <param name="data"></param>
        public static ProductID FromModbusRegisters(ushort[] data)
        {
            if (data == null)
                throw new ArgumentNullException();
            if (data.Length != 19)
                throw new ArgumentException("Data length not equal to 19");
            ProductID p = new ProductID();
            // Out-of-range values are wrapped instead of rejected, so a bad register never throws.
            // Year 100 becomes 0 and week 54 becomes 1. Week 0 stays 0, because C# % keeps the
            // sign (-1 % 53 = -1, and +1 gives 0).
            int Year = (data[0]&0xFF)%100;
            int Week = ((data[0] >> 8) - 1) % 53+1;
            p.productionYearWeek =
                (ushort)(Week<< 8 | Year);
            // For example, registers 1 = 5678 and 2 = 1234 give 12345678.
            p.productionOrderNumber = data[1] + data[2] * 10000;
            p.serialNumberOfBatch = data[3];
            // The name length is read from the high byte of register 4 and capped at 28, so the
            // reads below stay within the 19 registers.
            int nameLen = data[4] >> 8;
            p.productName = "";
            if (nameLen > 28)
            {
                nameLen = 28;
            }
                byte[] nameData = new byte[nameLen];
            for (int i = 0; i < nameLen; i++)
            {
                // Character 0 comes from the low byte of register 4. After that each register
                // holds two characters: the odd index in the high byte and the following even
                // index in the low byte. Character 27 ends in register 18.
                nameData[i] = (byte)((data[4 + (i + 1) / 2] >> ((i % 2) * 8)) & 0xFF);
            }
            p.productName = Encoding.ASCII.GetString(nameData, 0, nameLen);
            return p;
        }

        /// <summary>
        /// 生成SN
        /// </summary>
        /// <returns></returns>
        public string GetSN()
        {
            // Fields are zero-padded to 2, 5, 4 and 2 digits. For example week 7, order 123, batch
            // 45 and year 9 give "07:00123:0045:09".
            return string.Format("{0:00}:{1:00000}:{2:0000}:{3:00}", ProductionWeek, this.productionOrderNumber, this.serialNumberOfBatch, ProductionYear);
        }

        public string GetPN()
        {
            return this.productName;
        }

        public override string ToString()
        {
            return "P/N: " + GetPN() + "  S/N: " + GetSN();
        }

        /// <summary>
        /// 生成相应的Modbus保持寄存器
        /// </summary>
        /// <returns></returns>
        public ushort[] GetModbusRegisters()
        {
            // The array has the same 19-register layout that FromModbusRegisters expects.
            UInt16[] data = new ushort[19];
            data[0] = this.productionYearWeek;
            data[1] = (ushort)(this.productionOrderNumber % 10000);
            data[2] = (ushort)(this.productionOrderNumber / 10000);
            data[3] = this.serialNumberOfBatch;
            // A default struct has a null name, which is written as an empty name.
            data[4] = (ushort)((this.productName ?? "").Length << 8);
            byte[] nameData = Encoding.ASCII.GetBytes(this.productName ?? "");
            for (int i = 0; i < nameData.Length; i++)
            {
                // This mirrors the read layout. For "AB", register 4 becomes 0x0200 | 'A' and
                // register 5 becomes 'B' << 8.
                data[4 + (i + 1) / 2] |= (ushort)(nameData[i] << 8 * (i % 2));
            }
            return data;
        }
    }

}
