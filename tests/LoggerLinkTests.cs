// Tests of the serial link to a logger through AldeNex.UUTDevice, with the simulated logger
// (stubs/SerialLogger) behind the port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AldeNex;
using Xunit;

namespace Tests
{
    public class LoggerLinkTests : IDisposable
    {
        readonly SimulatedLogger m_before = SimulatedLogger.Attached;

        public void Dispose()
        {
            SimulatedLogger.Attached = m_before;
        }

        /// <summary>Plugs in a logger made from the default settings file with some keys changed.</summary>
        static SimulatedLogger PlugIn(params string[] keyValues)
        {
            Dictionary<string, string> s = SimulatedLogger.ReadSettings(File.ReadAllLines(SimulatedLogger.SettingsFile));
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                s[keyValues[i]] = keyValues[i + 1];
            }
            SimulatedLogger logger = new SimulatedLogger(s);
            SimulatedLogger.Attached = logger;
            return logger;
        }

        static UUTDevice Connect()
        {
            UUTDevice d = new UUTDevice();
            d.InitializeUUTDevice();
            Assert.True(d.ConnectAVirtualSerialPort(SimulatedLogger.Attached.PortName, false));
            return d;
        }

        static string Text(byte[] field)
        {
            string s = MainForm.enc.GetString(field);
            int nul = s.IndexOf('\0');
            return (nul < 0 ? s : s.Substring(0, nul)).TrimEnd();
        }

        [Fact]
        public void ConfigAndRecordStatusWrittenThroughUUTDeviceAreReadBack()
        {
            PlugIn();
            UUTDevice writer = Connect();
            Assert.True(writer.SendGetDynamicConfigCmd());
            writer.DecodeReceiveBuffer(2);
            Assert.True(writer.SendGetAppConfigBCmd());
            writer.DecodeReceiveBuffer(14);
            Assert.True(writer.SendGetRecordStatusCmd());
            writer.DecodeReceiveBuffer(7);
            Assert.Equal("Unit Tag", Text(writer.CDLAppConfig.m_Appl_Cfg.b_unittag));
            Assert.Equal(0, writer.CDLRecordStatus.rec_fl & writer.REC_ENB);

            writer.CDLAppConfig.m_Appl_Cfg.b_unittag = MainForm.enc.GetBytes("Cold Room 4         ");
            writer.CDLAppConfig.m_Appl_Cfg.w_sampleper = 60;
            writer.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = MainForm.enc.GetBytes("Door      ");
            writer.CDLAppConfig.m_Appl_Cfg.alm[1].w_setpoint = 1234;
            writer.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units = MainForm.enc.GetBytes("degC\0\0");
            Assert.True(writer.SendWriteDynamicConfigCmd());
            writer.SendWriteRecordStatusCmd(true, false);
            writer.CloseAndDisposeSerialPort();

            UUTDevice reader = Connect();
            Assert.True(reader.SendGetDynamicConfigCmd());
            reader.DecodeReceiveBuffer(2);
            Assert.True(reader.SendGetAppConfigBCmd());
            reader.DecodeReceiveBuffer(14);
            Assert.True(reader.SendGetRecordStatusCmd());
            reader.DecodeReceiveBuffer(7);
            Assert.Equal("Cold Room 4", Text(reader.CDLAppConfig.m_Appl_Cfg.b_unittag));
            Assert.Equal(60, reader.CDLAppConfig.m_Appl_Cfg.w_sampleper);
            Assert.Equal("Door", Text(reader.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag));
            // The decoder clears the hold periods of alarms 2 and 3 only; set points come back.
            Assert.Equal(1234, reader.CDLAppConfig.m_Appl_Cfg.alm[1].w_setpoint);
            Assert.Equal("degC", Text(reader.CDLAppConfig.m_Appl_Cfg_B.e_u[0].e_units));
            // Recording on: REC_ENB as written, and the recording bit (bit 2) the home page shows.
            Assert.NotEqual(0, reader.CDLRecordStatus.rec_fl & reader.REC_ENB);
            Assert.Equal(1, (reader.CDLRecordStatus.rec_fl >> 2) & 1);

            reader.SendWriteRecordStatusCmd(false, false);
            Assert.True(reader.SendGetRecordStatusCmd());
            reader.DecodeReceiveBuffer(7);
            Assert.Equal(0, reader.CDLRecordStatus.rec_fl & reader.REC_ENB);
            Assert.Equal(0, (reader.CDLRecordStatus.rec_fl >> 2) & 1);
            reader.CloseAndDisposeSerialPort();
        }

        /// <summary>
        /// A NAK'd request is sent m_SendCmdRetry times in all; then UUTDevice gives up with its
        /// "command no response" message box (closed here by a timer) and reports the link as
        /// failed. A read of an object the logger does not hold (the display-menu block on a
        /// temperature/humidity logger) and a frame with a bad checksum both end that way.
        /// </summary>
        [Fact]
        public void NakdReadAndBadChecksumAreRetriedThenGivenUp()
        {
            SimulatedLogger logger = PlugIn();
            UUTDevice d = Connect();
            int boxes = 0;
            using (Timer closer = new Timer())
            {
                closer.Interval = 100;
                closer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal)
                        {
                            boxes++;
                            f.Close();
                            break;
                        }
                    }
                };
                closer.Start();

                d.CDLAppCfgC.DecimalPlaces = 3;
                int before = logger.FramesReceived;
                Assert.False(d.SendGetConfigCCmd());
                Assert.Equal(d.m_SendCmdRetry, logger.FramesReceived - before);
                Assert.False(d.m_CommunicationOK);
                Assert.Equal(1, boxes);
                Assert.Equal(0, d.CDLAppCfgC.DecimalPlaces);    // reset for the read, nothing decoded

                // A GET of the serial number with its checksum spoiled.
                d.ReInitializeCmd();
                d.ReinitializeCmdBuffer();
                d.GetCommandLength(3);
                d.s_Command.cmdBuffer[3] = SimulatedLogger.GET;
                d.s_Command.cmdBuffer[4] = SimulatedLogger.OBJ_DYNAMIC_INFO;
                d.s_Command.cmdBuffer[5] = 0x55;
                before = logger.FramesReceived;
                Assert.False(d.SendCommand(SimulatedLogger.GET, SimulatedLogger.OBJ_DYNAMIC_INFO, false));
                Assert.Equal(d.m_SendCmdRetry, logger.FramesReceived - before);
                Assert.True(d.s_Command.nack_rcved);
                Assert.False(d.s_Command.cmdPacketRcved);
                Assert.Equal(2, boxes);
            }
            d.CloseAndDisposeSerialPort();
        }
    }
}
