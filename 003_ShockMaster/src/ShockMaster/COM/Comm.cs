/*
 * Runs a polled request-and-reply exchange with a shockwave module over a serial port.
 * CommunicationInit picks the port for the detected controller type and allocates the shared
 * transmit and receive buffers. CommunicationHandle can only work after that has succeeded. Each
 * call to CommunicationHandle advances a four-step cycle: build and send a 28-byte command made of
 * hex-character fields, read whatever has arrived, check and decode a 46-byte reply into
 * ShockwaveModule, then idle once. The helper methods convert numbers to and from uppercase hex
 * characters and compute the two-character checksum both frames carry.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ShockMaster
{
  public static class Communication
  {
    /// <summary>
    /// Steps of the polling cycle, taken in declared order with one step per CommunicationHandle
    /// call; Sleep wraps back to Set_Parameters.
    /// </summary>
    public enum CommunicationState
    {
      Set_Parameters,
      Read_Answer,
      Analyse_Answer,
      Sleep
    }

    /// <summary>
    /// Both buffers hold 100 bytes, and Read_Answer drops any backlog larger than that, so a read
    /// never overruns RS232RxBuffer.
    /// </summary>
    private const int RS232BufferSize     = 100;
    private const int NrBytesPerTime      = 5;

    /// <summary>
    /// Frame lengths include the two checksum characters at the end.
    /// </summary>
    private const int TXMessageLength     = 28;
    private const int RXMessageLength     = 46;

    static Timer TXTimer = new Timer();
    static int NrBytesToSend = 0;

    public static SerialPort RS232Port;
    static byte[] RS232TxBuffer;
    public static byte[] RS232RxBuffer;

    /// <summary>
    /// Written on every Analyse_Answer call, whether or not the reply is accepted.
    /// </summary>
    public static byte CalcCRC_Low = 0;
    public static byte CalcCRC_High = 0;

    public static CommunicationState RS232CommunicationState = CommunicationState.Set_Parameters;

    public static void CommunicationInit()
    {
      try
      {
        // Only this controller type needs its UART, driver and RTS pins configured before COM2 is
        // opened; the other two types open their port directly.
        if (Application.Current_UController_Type == 68287497)
        {
          Application.SetPinAltFn(25, -1, true); // RXD1 Receive data Input Mode
          Application.SetPinAltFn(27, -1, true); // TXD1 Transmit data Output Mode
          // Disable RS232 drivers on ARK SOM
          Application.SetPinLevel(25, 0); // Disable driver B
          Application.SetPinLevel(27, 0); // Disable driver A

          Application.SetPinAltFn(32, -1, true); // RXD2 Receive data Input Mode
          Application.SetPinAltFn(34, -1, true); // TXD2 Transmit data Output Mode
          // Disable RS232 drivers on ARK SOM
          Application.SetPinLevel(32, 0); // Disable driver B
          Application.SetPinLevel(34, 0); // Disable driver A

          // GPIO COM2 RTS control: Mode 485
          Application.SetPinAltFn(Globals.RST_OUT, -1, true);
          Application.SetPinLevel(Globals.RST_OUT, 1);

          // Disable RDK synchronous serial port A:
          Application.TegraSetTristatePinGroup(101, true);
          Application.TegraSetTristatePinGroup(102, true);

          // Disable RDK GPIOs
          Application.SetGPIOAltFn(99,  -1, false); //jp7-2_input
          Application.SetGPIOAltFn(100, -1, false); //jp7-3_input
          Application.SetGPIOAltFn(185, -1, false); //jp7-8_Out
          Application.SetGPIOAltFn(186, -1, false); //jp7-6_Out

          // All three branches open at 19200 baud, 8 data bits, no parity and one stop bit; they
          // differ only in the port name.
          RS232Port = new SerialPort("COM2:", 19200, Parity.None, 8, StopBits.One);
        }
        else if (Application.Current_UController_Type == 8)
        {
            RS232Port = new SerialPort("COM4:", 19200, Parity.None, 8, StopBits.One);
        }
        else if (Application.Current_UController_Type == 17)
        {
            RS232Port = new SerialPort("COM1:", 19200, Parity.None, 8, StopBits.One);
        }

        // If no type matched, RS232Port is still null, so this call throws into the catch below,
        // just as a failed open does.
        RS232Port.Open();
      }
      catch (Exception)
      {
        // On failure the port stays null and neither buffer is allocated, so CommunicationHandle
        // has nothing to write into.
        RS232Port = null;
        return;
      }
      RS232TxBuffer  = new byte[RS232BufferSize];
      RS232RxBuffer  = new byte[RS232BufferSize];
    }

    /// <summary>
    /// Performs only the step named by RS232CommunicationState and then advances the state, so the
    /// parameters are used only on a Set_Parameters call and ignored on the other three.
    /// </summary>
    public static void CommunicationHandle(bool Valve1, bool Valve2, bool Pump, bool ResetPulses, 
      bool   CountEnable, byte Set_Pressure, int Set_Shocks, int Frequency, byte PulsLen, byte CoorRead)
    {
      switch (RS232CommunicationState)
      {
        default:
          break;
        case CommunicationState.Set_Parameters:
          // Frame layout: three header bytes, then a flag character and an output character.
          // Pressure (2 characters), shocks (4), frequency (4), pulse length (2) and CoorRead (2)
          // follow, each field ending in 0x3B. The stop byte sits at index 25, followed by two
          // checksum characters.
          RS232TxBuffer[0]  = 0x01;  //Start Commando
          RS232TxBuffer[1]  = 0x4F;  //Pre-Charge Commando
          RS232TxBuffer[2]  = 0x02;  //Start Message
          RS232TxBuffer[3]  = 0x00;  //Reset Counter
          if (ResetPulses) { RS232TxBuffer[3] = Convert.ToByte(RS232TxBuffer[3] | 0x08); }
          if (CountEnable) { RS232TxBuffer[3] = Convert.ToByte(RS232TxBuffer[3] | 0x04); }
          // The flag nibble is sent as one hex character; with ResetPulses and CountEnable both
          // set it is 0x0C, sent as 'C'.
          NibleToHex(ref RS232TxBuffer[3]);

          RS232TxBuffer[4]  = 0x00;
          if (Valve1)      { RS232TxBuffer[4] = Convert.ToByte(RS232TxBuffer[4] | 0x01); }
          if (Pump)        { RS232TxBuffer[4] = Convert.ToByte(RS232TxBuffer[4] | 0x02); }
          if (Valve2)      { RS232TxBuffer[4] = Convert.ToByte(RS232TxBuffer[4] | 0x04); }
          NibleToHex(ref RS232TxBuffer[4]);
          RS232TxBuffer[5]  = 0x3B;

          ByteToHex(Set_Pressure, out RS232TxBuffer[6], out RS232TxBuffer[7]);
          RS232TxBuffer[8]  = 0x3B;

          // Only the low 16 bits of Set_Shocks and Frequency are sent.
          WordToHex(Set_Shocks,   out RS232TxBuffer[9], out RS232TxBuffer[10], out RS232TxBuffer[11], out RS232TxBuffer[12]);
          RS232TxBuffer[13] = 0x3B;

          WordToHex(Frequency,    out RS232TxBuffer[14], out RS232TxBuffer[15], out RS232TxBuffer[16], out RS232TxBuffer[17]);
          RS232TxBuffer[18] = 0x3B;

          ByteToHex(PulsLen,      out RS232TxBuffer[19], out RS232TxBuffer[20]);
          RS232TxBuffer[21] = 0x3B;

          ByteToHex(CoorRead,      out RS232TxBuffer[22], out RS232TxBuffer[23]);
          RS232TxBuffer[24] = 0x3B;

          RS232TxBuffer[25] = 0x03;  //Stop Message
          // The checksum covers indices 0 to 25, from the header through the stop byte.
          CalcCRC(RS232TxBuffer, 26, out RS232TxBuffer[26], out RS232TxBuffer[27]);

          RS232Port.Write(RS232TxBuffer, 0, TXMessageLength);

          // The reply is read on the next call, so the time between calls is all the module has to
          // answer.
          RS232CommunicationState = CommunicationState.Read_Answer;
          break;
        case CommunicationState.Read_Answer:
          // More than 100 waiting bytes would not fit the buffer, so they are discarded and the
          // length is set to zero, which makes Analyse_Answer reject this round.
          if (RS232Port.BytesToRead > RS232BufferSize) { RS232Port.DiscardInBuffer(); Globals.CurrentRXMessageLength = 0; }
          else
          {
            Globals.CurrentRXMessageLength = RS232Port.BytesToRead;
            if (Globals.CurrentRXMessageLength > 0) RS232Port.Read(RS232RxBuffer, 0, Globals.CurrentRXMessageLength);
          }
          RS232CommunicationState = CommunicationState.Analyse_Answer;
          break;
        case CommunicationState.Analyse_Answer:
          // The checksum is computed over the first 44 buffer bytes even when fewer arrived; in
          // that case the length test rejects the reply anyway.
          CalcCRC(RS232RxBuffer, RXMessageLength-2, out CalcCRC_High, out CalcCRC_Low);
          // A reply is accepted only if it echoes 0x4F at index 1, is exactly 46 bytes long and
          // has matching checksum characters at indices 44 and 45; otherwise ShockwaveModule keeps
          // its previous values.
          if (RS232RxBuffer[1] == 0x4F && Globals.CurrentRXMessageLength == RXMessageLength && CalcCRC_High == RS232RxBuffer[RXMessageLength-2] &&
            CalcCRC_Low == RS232RxBuffer[RXMessageLength-1])
          {
            HexToByte(RS232RxBuffer[6], RS232RxBuffer[7], out ShockwaveModule.Inputs);
            // Bits 0 and 1 of Inputs are inverted, so a received 0x01 becomes 0x02.
            if ((ShockwaveModule.Inputs & 0x01) == 0) { ShockwaveModule.Inputs |= 0x01; }
            else                                      { ShockwaveModule.Inputs &= 0xFE; }
            if ((ShockwaveModule.Inputs & 0x02) == 0) { ShockwaveModule.Inputs |= 0x02; }
            else                                      { ShockwaveModule.Inputs &= 0xFD; }

            HexToByte (RS232RxBuffer[9],  RS232RxBuffer[10], out ShockwaveModule.Current_Pressure);
            HexToWord(RS232RxBuffer[12],  RS232RxBuffer[13], RS232RxBuffer[14], RS232RxBuffer[15], out ShockwaveModule.ResistorHP1);
            HexToWord(RS232RxBuffer[17],  RS232RxBuffer[18], RS232RxBuffer[19], RS232RxBuffer[20], out ShockwaveModule.ResistorHP2);
            HexToWord(RS232RxBuffer[22],  RS232RxBuffer[23], RS232RxBuffer[24], RS232RxBuffer[25], out ShockwaveModule.Current_Shocks);

            HexToByte(RS232RxBuffer[37],  RS232RxBuffer[38], out ShockwaveModule.SwVersion);
          }
          RS232CommunicationState = CommunicationState.Sleep;
          break;
        case CommunicationState.Sleep:
          RS232CommunicationState = CommunicationState.Set_Parameters;
          break;
      }
    }

    /// <summary>
    /// Writes the pending message in chunks of five bytes, taking the offset from the count still
    /// to send: with 28 left it writes bytes 0 to 4, and after five ticks 3 remain, so bytes 25 to
    /// 27 are written. A new chunk goes out only once the port's output queue is empty.
    /// </summary>
    private static void TXTimer_Tick(object sender, EventArgs e)
    {
      if (NrBytesToSend > 0 && RS232Port.BytesToWrite == 0)
      {
        if (NrBytesToSend >= NrBytesPerTime)
        {
          RS232Port.Write(RS232TxBuffer, (TXMessageLength - NrBytesToSend), NrBytesPerTime);
          NrBytesToSend -= NrBytesPerTime;
        }
        else
        {
          RS232Port.Write(RS232TxBuffer, (TXMessageLength - NrBytesToSend), NrBytesToSend);
          NrBytesToSend = 0;
        }
      }
    }

    /// <summary>
    /// Splits a byte into two hex characters, high nibble first: 0xA5 gives 'A' then '5'.
    /// </summary>
    private static void ByteToHex(byte input, out byte bH, out byte bL)
    {
      bH = Convert.ToByte(input >> 4);
      bL = Convert.ToByte(input & 0x0F);
      NibleToHex(ref bH);
      NibleToHex(ref bL);
    }
    private static void HexToByte(byte bH, byte bL, out byte output)
    {
      output = 0;
      HexToNible(ref bH);
      HexToNible(ref bL);
      output = (byte)(bH << 4 | bL);
    }

    /// <summary>
    /// Maps 0 to 9 onto '0' to '9' and 10 to 15 onto 'A' to 'F'; 12 becomes 0x0C + 0x37 = 0x43,
    /// 'C'.
    /// </summary>
    private static void NibleToHex(ref byte data)
    {
      if (data > 0x09) data += 0x37;
      else             data += 0x30;
    }

    /// <summary>
    /// Reverses NibleToHex for '0' to '9' and 'A' to 'F'; lowercase letters do not map back to 10
    /// to 15.
    /// </summary>
    private static void HexToNible(ref byte data)
    {
      if (data >= 0x41) data -= 0x37;
      else              data -= 0x30;
    }

    /// <summary>
    /// Masks out four nibbles, most significant first, so 1000 (0x03E8) becomes '0', '3', 'E', '8';
    /// bits above 16 are dropped.
    /// </summary>
    private static void WordToHex(int input, out byte b3, out byte b2, out byte b1, out byte b0)
    {
      b3 = Convert.ToByte((input & 0xF000) >> 12);
      b2 = Convert.ToByte((input & 0x0F00) >> 8);
      b1 = Convert.ToByte((input & 0x00F0) >> 4);
      b0 = Convert.ToByte(input & 0x000F);

      NibleToHex(ref b3);  NibleToHex(ref b2);  NibleToHex(ref b1);  NibleToHex(ref b0);
    }
    private static void HexToWord(byte b3, byte b2, byte b1, byte b0, out int output)
    {
      output = 0;
      HexToNible(ref b3);   HexToNible(ref b2);  HexToNible(ref b1);  HexToNible(ref b0);
      // Shifts each nibble in from the left, so '0', '3', 'E', '8' rebuild 0x03E8 = 1000.
      output = b3 << 4; output = (output | b2) << 4; output = (output | b1) << 4; output = (output | b0);
    }

    /// <summary>
    /// Adds up the bytes and keeps only the low 8 bits of the sum as two hex characters: a sum of
    /// 0x1A3 gives 'A' and '3'.
    /// </summary>
    private static void CalcCRC(byte[] input, int length, out byte bH, out byte bL)
    {
      int CRC =0;
      for (int i = 0; i < length; i++) CRC += input[i];
      bH = Convert.ToByte((CRC & 0xF0) >> 4);
      bL = Convert.ToByte(CRC & 0x0F);
      NibleToHex(ref bH);
      NibleToHex(ref bL);
    }
  }
}
