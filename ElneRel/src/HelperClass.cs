using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace ElneRel
{
	public class HelperClass
	{
		#region  brariVan Data structures

		//particular for reading memory operation

		public struct BrariVan_MemoryRead_S
		{
			/// <summary>
			/// Set to make the host send the command asking the logger to start dumping its memory.
			/// </summary>
			public bool DumpMemory { get; set; } //Is used to make brarivan send command that ask nova to start dumping memory
			public bool CheckBlock { get; set; } //mean record block number need checking
			/// <summary>
			/// Set when the record block number wraps to 0 during recording, meaning older blocks
			/// were overwritten.
			/// </summary>
			public bool OverWritten { get; set; } //it record block number become 0 while recording overwrite happen..
			public uint TotalBlockNumber { get; set; } //Maximum memory block that will be record during whole recording
			/// <summary>
			/// One more than the dumped block count, because the first block saved to file is not
			/// read from memory.
			/// </summary>
			public uint TotalPrintBlockNumber { get; set; } // some print number need increment by 1 because first block saving to file is not dumped from memory 
			public uint RecordBlockNumber { get; set; } //read from nova memory
			public uint Prev_RecordBlockNumber { get; set; }
			public uint FirstRecordBlockNumber { get; set; } //the first record block number when start dumping memory
			public int BufferLength { get; set; }
			public byte[] FirstBlockBuff;
			/// <summary>
			/// Also the count of bytes used in FirstBlockBuff.
			/// </summary>
			public int FirstBlockBuffEndIndex { get; set; } // this index is also the length on used in first block
			/// <summary>
			/// Shown to the user instead of RecordBlockNumber, since some print numbers are offset
			/// by 1.
			/// </summary>
			public uint PrintBlockNumber { get; set; } // Most of case, user see this instead of RecordBlockNumber because some print number need add by 1
			/// <summary>
			/// Counts repeated reads of the same block; a timeout restarts the read to confirm the
			/// device is dumping.
			/// </summary>
			public uint RetryReadingSameBlockCount { get; set; } // to make sure device is dumping memory..if time out, redo.
		}


		/// <summary>
		/// Per-dump state for building a recording file from memory blocks, used instead of the
		/// general saving flag.
		/// </summary>
		public struct BrariVan_BuildRecordMemoryData_S
		{
			public BrariVan_MemoryRead_S MemoryRead;
			public FileStream RecordFS;
			public long MaxFileLength;
			public int HeaderEndAtFile;
			public bool NeedCheckGain; //mean need check time
			public bool HasMultiCalibration; // mean new firmware that has multi calibration..
			public long Header2;
			public long Header3;
			public long Header4;  // this entity not yet used
			public bool NeedSpaceForMenu; // only used in ILLuminova....
												//  the following used instead of SavingDataFlag in normal function -------------
												//see BSLSavingData_E for more info
			public bool SavingData;
		}

		/// structure for Command
		public struct BrariVan_COMMAND_S
		{
			public byte cmdFunc;
			public byte objName;
			public bool cmdTimedOut;
			public bool ack_rcved;
			public bool nack_rcved;
			public bool buildingPk;
			public bool cmdPacketRcved;
			public int buildPkIndex;
			public int decodePkIndex;

			public BrariVan_CmdReplyError_E cmdReplyError;
			/// <summary>
			/// While saving data, no command is sent to the logger.
			/// </summary>
			public bool savingData; //for convenient, do not send command to brarivan
											// only for command menu 
			public byte[] cmdBuffer; // outgoing data
			public byte[] inBuffer; // save incomming data
			/// <summary>
			/// Holds one framed packet cut from inBuffer before it is decoded into decodeBuffer.
			/// </summary>
			public byte[] pkBuffer; // Just decode byte string after there are a packet
			public byte[] decodeBuffer; // decode only after inBuffer-pkcBuff decode completed...
		}

		public struct BrariVan_InformationPassToCallingClass_S
		{
			// text msg
			public string msg;
			//information for hexa editor..
			public bool doneEncodingNeedWorkAfter;
			public uint recordBlockNumber;
			public uint prev_RecordBlockNumber;
			public uint printBlockNumber;
			public int bufferLength;
		}


		#endregion

		#region  brariVan  Enum Contents



		public enum ReturnCode_E
		{
			NoError,
			NoResponse,
		}

		//cmd reply error
		public enum BrariVan_CmdReplyError_E
		{
			NoError,
			CheckSumError,
		}

		///  enum for SESCOMCMD
		public enum BrariVan_SERCOMCMD_E
		{
			COM_DUMMY,
			COM_STATIC_CFG,
			COM_APPL_CLG,
			COM_APPL_CLG_1,
			COM_APPL_CLG_2,
			COM_STATIC_INFO,
			COM_DYNAMIC_INFO,
			COM_REC_STATUS,
			COM_RECORDED_DATA,
			COM_MEMORY,
			COM_SAMPLE,
			/// <summary>
			/// Alias sharing the value of COM_SAMPLE, so both names send the same code and every
			/// later member keeps its place.
			/// </summary>
			COM_SAMPLE_INST = COM_SAMPLE,
			COM_SAMPLE_NORM,
			COM_OPER_INFO,
			COM_CALIBR_DATA,
			COM_APPL_CFG_B,
			COM_CALIBR_DATA_EXT,
			COM_CALIBR_DATA_B,
			COM_AMB_COR1,
			COM_APPL_CFG_C,
			COM_FORENSIC,
			COM_SET_DAC,
			COM_CAL_DAC,
			COM_DAC_VERIFY,
			COM_SCALE_P2I_P,
			COM_SCALE_P2I_I,
			COM_FAST_CAL,
			COM_STEP_COUNT,
			COM_MULTIPLE_POINTS_CALIBRATION_DATA,
			COM_BLE_TIMING, // suspend it..i have not seen data here
			COM_BLE_AT,
			COM_BLE_AT_EMB,
			COM_LST_CMD,
		};

		//SERCOMFUNC
		public enum BrariVan_SERCOMFUNC_E
		{
			CCF_NOP,
			CCF_READ,
			CCF_WRITE,
			NAK_MSSG,
			CCF_BSL,
			BLE_DISCONNECT,
			CCF_LAST_CMD,
			/// <summary>
			/// Explicit codes 254 and 255 sit well above the sequential function codes so they
			/// cannot collide with them.
			/// </summary>
			LOGGER_BOOT_BSL_CMD = 254,
			PC_DUMM_CMD = 255,
		};


		//some general packet ... not in single category..
		public enum BrariVan_GeneralPacket_E
		{
			/// <summary>
			/// Framing bytes of the serial protocol; these values are matched against raw bytes, so
			/// they must not change.
			/// </summary>
			STX = 0x02,
			ACK = 0x06,
			CAN = 0x12,
			NAK = 0x15,

		};


		// enum for record status..
		public enum BrariVanRecordStatusSomeNumbers_E
		{
			/// <summary>
			/// Bit flags in the recording status byte; test them with bitwise AND, since several
			/// can be set at once.
			/// </summary>
			REC_ENB = 0x80,        
            REC_WRAP_F =64,     /* memory wrap around flag                     */
            REC_FLUSH_PACE_F = 8, /* the pace flag indicate flushing data line flushed*/
			REC_ON=4,                      /* recording is on   flag                      */
			REC_DISABLE_SAMPLING = 2, /* not sure what does it... looks like other nibble flag*/
		};

		#endregion

		// six byte for packet header and checksum
		public struct BrariVan_BuildPacket_S
		{
			public byte CheckSum;
			public int ContentCNT;
			public byte Nmsb;
			public byte Nlsb;
		};

		#region  illumiNova data structures

		public struct illumiNova_COMMAND_S
		{
			public byte[] byteArray_cmd;
			public string ascii_cmd;
			public bool isAsciiCmd;
			public int minimumReplyLength;
			public bool needReply;
			public bool replyHasOK;
			/// <summary>
			/// Reply is taken as complete only once the line feed arrives.
			/// </summary>
			public bool replyEndWithLineFeed;  // normally always true
			public int cmd_Timeout;
			/// <summary>
			/// Reply must contain this text to be accepted as the answer to this command.
			/// </summary>
			public string replyContains; // to make sure reply is correct one, "*P1?" for example
			public
				illumiNova_CmdReplyError_E cmdReplyError;
			public string inString;
			public byte[] inBuffer; // save incomming data
		}

		#endregion

		#region  illumiNova enums

		public enum illumiNova_CmdReplyError_E
		{
			NoError,
			/// <summary>
			/// Reported when no carriage return arrives within 2 seconds of the firmware receiving
			/// a byte.
			/// </summary>
			ReplyNotComplete,   			//after 2 second of firmware recieve byte, no carrage return at end...
		}




		//  defined all the command on ilumiNova
		//put in cs because most cmd is defined (when Pi? is answered).
		public struct illumiNova_CMD_List_S
		{
			public const string PI_Cmd = "@PI\r\n";
			public const string Flash_Cmd = "@M_FLASH\r\n";
			public const string GetSerialNumber_Cmd = "@SERNO\r\n";
			public const string Bootloader_Question_Cmd = "?";
			public const string Bootloader_Synchronized_Cmd = "Synchronized\r\n";
			public const string Bootloader_Zero_Cmd = "0\r\n";
			public const string Bootloader_EchoOff_Cmd = "A 0\r\n";
			/// <summary>
			/// {0} is filled in with string.Format before sending.
			/// </summary>
			public const string Bootloader_Unlock_Cmd = "U {0}\r\n";
			public const string Bootloader_ReadDeviceType_Cmd = "J\r\n";
			public const string Bootloader_ProgramSector_Cmd = "P";
			public const string Bootloader_EraseSector_Cmd = "E";
			public const string Bootloader_WriteRAM_Cmd = "W";
			public const string Bootloader_CopyRAM_Cmd = "C";
			public const string Bootloader_Go_Cmd = "G";
		}


		#endregion


		public enum BLEConnectionStatus_E
		{
			Connected,
			NotConnected,
			/// <summary>
			/// Marks a dropped link, as opposed to never having connected.
			/// </summary>
			LostConnection  // use ask or not ask exception
		}
		public enum Device_Type_E
		{
			NoValidDevice = 0,
			/// <summary>
			/// These values are also used by the logger firmware, so they must stay fixed.
			/// </summary>
			BrariVan = 1,      // don't change it because they are use in brarivan FW..i more like change 0 -1
			illumiNova = 2,
		};

	}

}
