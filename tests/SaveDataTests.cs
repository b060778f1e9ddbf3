/*
 * These xUnit tests pin down how SAVE_DATA encodes to 29 bytes through GetByteData. They compare
 * the results as BitConverter's dash-separated hex strings. They cover the defaults, the three
 * LRSync_Flg cases, TonePathCircuit, the out-of-range exception and Clone.
 */
using System;
using LV3319;
using Xunit;

namespace LV3319.Tests
{
    public class SaveDataTests
    {
        // Worked out by hand from the tables in EDIT.cs.
        internal const string Defaults = "00-00-00-00-62-62-40-40-80-80-80-80-00-00-00-00-00-00-62-62-00-00-00-00-00-00-00-00-00";

        static string Hex(SAVE_DATA d) { return BitConverter.ToString(d.GetByteData); }

        [Fact]
        public void EncodesDefaultsAndAChangedSetting()
        {
            var d = new SAVE_DATA();
            Assert.Equal(Defaults, Hex(d));
            d.Input_Gain_L = 10;
            // Only bytes 2 and 3 differ from the defaults: both become 50, because the default
            // sync copies the left gain to the right.
            Assert.Equal("00-00-50-50-62-62-40-40-80-80-80-80-00-00-00-00-00-00-62-62-00-00-00-00-00-00-00-00-00", Hex(d));
        }

        [Fact]
        public void LRSyncDecidesWhereTheRightSideComesFrom()
        {
            var d = new SAVE_DATA();
            d.Input_Gain_R = 10;
            d.Volume_control_R = 0;
            d.BassControl_Q_R = 1;
            d.Fader_RFOUT = 2;
            d.Fader_Front_R = 1;
            d.Fader_LFOUT = 1;
            // 1: the right side is copied from the left, its own settings are ignored.
            Assert.Equal("00-00-00-00-62-62-40-40-80-80-80-80-00-00-00-00-00-00-62-62-80-00-80-00-00-00-00-00-00", Hex(d));
            // 0: each side is encoded from its own settings.
            d.LRSync_Flg = 0;
            // With sync 0, the right-side values now appear on their own, for example byte 3 is
            // 50, byte 5 is 6E and byte 7 is 60.
            Assert.Equal("00-00-00-50-62-6E-40-60-80-80-80-80-00-00-00-00-00-00-62-62-80-00-40-00-20-00-00-00-00", Hex(d));
            // Any other value: all zeros.
            d.LRSync_Flg = 2;
            Assert.Equal(new byte[29], d.GetByteData);
        }

        [Fact]
        public void TonePathTakesItsValuesFourAndFive()
        {
            var d = new SAVE_DATA();
            d.TonePathCircuit = 4;
            // Byte 25 holds the tone path; 4 gives 0x40 here with the default sync.
            Assert.Equal(0x40, d.GetByteData[25]);
            d.LRSync_Flg = 0;
            d.TonePathCircuit = 5;
            Assert.Equal(0x60, d.GetByteData[25]);
        }

        [Fact]
        public void SettingBeyondItsTableThrows()
        {
            var d = new SAVE_DATA();
            d.Input_Gain_L = 81;
            Assert.Throws<IndexOutOfRangeException>(() => d.GetByteData);
            // This resets the gain so that the next throw can come only from BassControl_f0_L.
            d.Input_Gain_L = 0;
            d.BassControl_f0_L = 4;
            Assert.Throws<IndexOutOfRangeException>(() => d.GetByteData);
        }

        [Fact]
        public void CloneIsAnIndependentCopy()
        {
            var d = new SAVE_DATA();
            // The value is changed before cloning, so the check below shows that the clone carries
            // edited values and not just defaults.
            d.MidControl_Gain_L = 0;
            var copy = d.Clone();
            Assert.Equal(0, copy.MidControl_Gain_L);
            Assert.Equal(d.GetByteData, copy.GetByteData);
            copy.Input_Gain_L = 10;
            // The original keeps its own gain after the copy is edited.
            Assert.Equal(0, d.Input_Gain_L);
            Assert.NotEqual(d.GetByteData, copy.GetByteData);
        }
    }
}
