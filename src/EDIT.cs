/*
 * Holds the settings of an audio processor as one serializable object and turns them into a
 * 29-byte block for saving. Each setting is a small UInt16 index kept in a private field. Each
 * field is read or written through a property of the same type, with no checks. GetByteData calls
 * datastring, which fills the block in one of two ways: it maps an index through a lookup table,
 * or it packs several small indices into shared bit fields of one byte. It takes separate left and
 * right values, or, when LR_Sync is 1, the left values alone. Clone makes an independent copy
 * through CloneHelper, which round-trips the object through a DataContractSerializer in memory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;



namespace LV3319
{
    /// <summary>
    /// Marks the class serializable, which lets DataContractSerializer in CloneHelper copy it field
    /// by field even though it has no DataContract attributes.
    /// </summary>
    [Serializable()]
    public class SAVE_DATA
    {
        private UInt16 LR_Sync;           //0:LR個別 1:LR連動
        private UInt16 InputSelector1;    //0-7
        private UInt16 InputSelector2;    //0-7
        private UInt16 InputGain_L;       //0-30dB,0.5ステップ。６９ステップ
        private UInt16 InputGain_R;
        private UInt16 Volume_L;          //127段階,0.5dbステップ。128段階
        private UInt16 Volume_R;
        private UInt16 Bassf0_L;          //0:52Hz,1:79Hz,2:100Hz,3:120Hz 4段階
        private UInt16 Bassf0_R;
        private UInt16 BassQ_L;           //0:Flat, 1:Peak 2段階
        private UInt16 BassQ_R;
        private UInt16 Midf0_L;           //0:500,1:1k,2:1.5k,3:f + 4段階
        private UInt16 Midf0_R;
        private UInt16 MidQ_L;            //0:Flat, 1:Peak 2段階
        private UInt16 MidQ_R;
        private UInt16 Treblef0_L;        //0:10k, 1:12.5k, 2:15k, 3:17.5k 4段階
        private UInt16 Treblef0_R;
        private UInt16 TrebleQ_L;         //0:Flat, 1:Peak 2段階
        private UInt16 TrebleQ_R;
        private UInt16 BassGain_L;        //0-15dB,1dbステップ。１６段階
        private UInt16 BassGain_R;
        private UInt16 MidGain_L;         //0-15dB,1dbステップ。１６段階
        private UInt16 MidGain_R;
        private UInt16 TrebleGain_L;      //0-15dB,1dbステップ。１６段階
        private UInt16 TrebleGain_R;
        private UInt16 GeneralVolume_L;   //127段階,0.5dbステップ。128段階
        private UInt16 GeneralVolume_R;
        private UInt16 FaderLF;           //0-15dB,1dbステップ。１６段階
        private UInt16 FaderLR;
        private UInt16 FaderRF;
        private UInt16 FaderRR;
        private UInt16 GeneralInput;      //0:Input Flat 1:入力AGC 2段階
        /// <summary>
        /// FaderFront_L and FaderFront_R each land in a single bit of byte 24, so only 0 and 1 keep
        /// them from carrying into the neighbouring fields.
        /// </summary>
        private UInt16 FaderFront_L;
        private UInt16 FaderFront_R;
        private UInt16 GeneralInputSelect; //0:B  1:A  2:FRF  3:OFF  4段階
        private UInt16 OutLevel;           //0:2V 1:1V 2段階
        private UInt16 FaderRear;          //0:なし 1:Tone前段　2:Tone後段  3:Volume前段 4段階
        private UInt16 Laudness;           //0:Off 1:On 2段階
        private UInt16 TonePath;           //0:なし 1:Bass 2:Midl 3:Treble 4:Bass＆Treble 5:全 6段階
        private UInt16 Ext_L;              //0:0dB 1:5dB 2段階
        private UInt16 Ext_R;
        private UInt16 ZeroCross;          //0:Volume 1:Gain Blace　　2段階
        private UInt16 ZeroCrossDetection_L;//0:なし 1:小 2:中・大 3:大　　4段階
        private UInt16 ZeroCrossDetection_R;
        private UInt16 SoftMute;           //0:Offset 1:Gain Down   2段階
        private UInt16 Mute;               //0:On 1:Off　　        2段階
        private UInt16 SoftStep;           //0:Off 1:On　　        2段階
        private UInt16 Testing;            //0:Normal 1:Test
        private UInt16 MuteTime;           //0:0.512ms 1:0.019sec 2:0.064sec 3:0.128sec
        private UInt16 SoftStepTime;       //0.019 0.064 0.128 0.256

        /// <summary>
        /// Lookup for the input selectors, input gains, general volumes and the four faders. It has
        /// 81 entries, so those indices must stay in 0-80 or datastring throws
        /// IndexOutOfRangeException.
        /// </summary>
        private ushort[] Basic_Arrangement = { 0, 128, 64, 192, 32, 160, 96, 224,
                                               16, 144, 80, 208, 48, 176, 112, 240,
                                               8, 136, 72, 200, 40, 168, 104, 232,
                                               24, 152, 88, 216, 56, 184, 120, 248,
                                               4, 132, 68, 196, 36, 164, 100, 228,
                                               20, 148, 84, 212, 52, 180, 116, 244,
                                               12, 140, 76, 204, 44, 172, 108, 236,
                                               28, 156, 92, 220, 60, 188, 124, 252,
                                               2, 130, 66, 194, 34, 162, 98, 226,
                                               18, 146, 82, 210, 50, 178, 114, 242,10 };

        /// <summary>
        /// Lookup for Volume_L and Volume_R only; it has 91 entries, so valid indices are 0-90.
        /// </summary>
        private ushort[] Volume_Arrangement = { 110, 238, 30, 158, 94, 222, 62, 190,126,254, 0,128, 64, 192, 32, 160,
                                                96, 224, 16, 144, 80, 208, 48, 176,112,240, 8,136, 72, 200, 40, 168,
                                               104, 232, 24, 152, 88, 216, 56, 184,120,248, 4,132, 68, 196, 36, 164,
                                               100, 228, 20, 148, 84, 212, 52, 180,116,244, 12,140, 76, 204, 44, 172,
                                               108, 236, 28, 156, 92, 220, 60, 188,124,252,  2,130, 66, 194, 34, 162,
                                             98, 226, 18, 146, 82, 210, 50, 178,114,242, 10           };
        //Bass/Mid/Trebleの周波数切り替え用
        private ushort[] bit2_Arrangement = { 0, 2, 1, 3 };
        //Tone Pathの切り替え用（0-3はbit2_Arrangementと同じ、4-5はbit6も使う）
        private ushort[] TonePath_Arrangement = { 0, 2, 1, 3, 4, 6 };
        //Bass/Mid/Trebleのゲイン調整用
        private ushort[] Gain_Arrangement = {44,204,76,140,12,244,116,180,52,212,84,148,20,228,100,164,36,196,68,132,0,128, 64,192,32,160,96,224, 16,144,80,208,48,176,112,240, 8,136, 72, 200,40 };

        //初期化
        public SAVE_DATA()
        {
            // With LR_Sync at 1, datastring reads only the left-channel values and
            // FaderLF/FaderLR, so the right-channel defaults set here do not reach the output
            // until the flag is 0.
            LR_Sync = 1;
            InputSelector1 = 0;
            InputSelector2 = 0;
            InputGain_L = 0;
            InputGain_R = 0;
            Volume_L = 80;
            Volume_R = 80;
            Bassf0_L = 2;
            Bassf0_R = 2;
            BassQ_L = 0;
            BassQ_R = 0;
            Midf0_L = 1;
            Midf0_R = 1;
            MidQ_L = 0;
            MidQ_R = 0;
            Treblef0_L = 1;
            Treblef0_R = 1;
            TrebleQ_L = 0;
            TrebleQ_R = 0;
            // Index 20 sits in the middle of the 41-entry Gain_Arrangement (indices 0-40) and maps
            // to the byte 0.
            BassGain_L = 20;
            BassGain_R = 20;
            MidGain_L = 20;
            MidGain_R = 20;
            TrebleGain_L = 20;
            TrebleGain_R = 20;
            GeneralVolume_L = 70;
            GeneralVolume_R = 70;
            FaderLF = 0;
            FaderLR = 0;
            FaderRF = 0;
            FaderRR = 0;
            GeneralInput = 0;
            FaderFront_L = 0;
            FaderFront_R = 0;
            GeneralInputSelect = 0;
            OutLevel = 0;
            FaderRear = 0;
            Laudness = 0;
            TonePath = 0;
            Ext_L = 0;
            Ext_R = 0;
            ZeroCross = 0;
            ZeroCrossDetection_L = 0;
            ZeroCrossDetection_R = 0;
            SoftMute = 0;
            Mute = 0;
            SoftStep = 0;
            Testing = 0;
            MuteTime = 0;
            SoftStepTime = 0;
        }
        //保存用
        private byte[] datastring()
        {
            // A new array starts as all zeros, so any LR_Sync value other than 0 or 1 skips both
            // branches and returns 29 zero bytes.
            byte[] str = new byte[29];
            // Independent mode: every left/right pair is encoded from its own field, and the four
            // faders go to bytes 20-23 in LF, LR, RF, RR order.
            if (LR_Sync == 0)
            {

                // Indices are used unchecked; a value past the end of its table throws
                // IndexOutOfRangeException instead of being clamped.
                str[0] = (byte)Basic_Arrangement[InputSelector1];
                str[1] = (byte)Basic_Arrangement[InputSelector2];
                str[2] = (byte)Basic_Arrangement[InputGain_L];
                str[3] = (byte)Basic_Arrangement[InputGain_R];
                // Volume uses its own table; for example the default index 80 yields
                // Volume_Arrangement[80], which is 98.
                str[4] = (byte)Volume_Arrangement[Volume_L];
                str[5] = (byte)Volume_Arrangement[Volume_R];
                // Frequency goes through bit2_Arrangement, which swaps 1 and 2, and lands in bits
                // 7-6; Q is added at bit 5. Example: Bassf0_L 2 maps to 1, times 64 is 64; BassQ_L
                // 0 adds nothing, so the byte is 64. A Q of 2 or more would carry into the
                // frequency bits, and a frequency above 3 throws.
                str[6] = (byte)(bit2_Arrangement[Bassf0_L] * 64 + BassQ_L * 32);
                str[7] = (byte)(bit2_Arrangement[Bassf0_R] * 64 + BassQ_R * 32);
                str[8] = (byte)(bit2_Arrangement[Midf0_L] * 64 + MidQ_L * 32);
                str[9] = (byte)(bit2_Arrangement[Midf0_R] * 64 + MidQ_R * 32);
                str[10] = (byte)(bit2_Arrangement[Treblef0_L] * 64 + TrebleQ_L * 32);
                str[11] = (byte)(bit2_Arrangement[Treblef0_R] * 64 + TrebleQ_R * 32);
                // Tone gains use the 41-entry Gain_Arrangement, so indices run 0-40; the default
                // 20 yields 0.
                str[12] = (byte)Gain_Arrangement[BassGain_L];
                str[13] = (byte)Gain_Arrangement[BassGain_R];
                str[14] = (byte)Gain_Arrangement[MidGain_L];
                str[15] = (byte)Gain_Arrangement[MidGain_R];
                str[16] = (byte)Gain_Arrangement[TrebleGain_L];
                str[17] = (byte)Gain_Arrangement[TrebleGain_R];
                // General volumes go through Basic_Arrangement, not Volume_Arrangement, so their
                // range is 0-80; the default 70 yields 98.
                str[18] = (byte)Basic_Arrangement[GeneralVolume_L];
                str[19] = (byte)Basic_Arrangement[GeneralVolume_R];
                str[20] = (byte)Basic_Arrangement[FaderLF];
                str[21] = (byte)Basic_Arrangement[FaderLR];
                str[22] = (byte)Basic_Arrangement[FaderRF];
                str[23] = (byte)Basic_Arrangement[FaderRR];
                // Bit layout: bit 7 GeneralInput, bit 6 FaderFront_L, bit 5 FaderFront_R, bits 4-3
                // GeneralInputSelect and bits 1-0 FaderRear (both via bit2_Arrangement), bit 2
                // OutLevel. With all defaults the byte is 0; GeneralInputSelect 1 alone gives 2 *
                // 8 = 16.
                str[24] = (byte)(GeneralInput * 128 + FaderFront_L * 64 + FaderFront_R * 32 + bit2_Arrangement[GeneralInputSelect] * 8 + OutLevel * 4 + bit2_Arrangement[FaderRear]);
                // TonePath goes through TonePath_Arrangement, so only values 0-5 are accepted here.
                str[25] = (byte)(Laudness * 128 + TonePath_Arrangement[TonePath] * 16 + Ext_L * 8 + Ext_R * 4);
                // Bit 7 holds ZeroCross, bits 6-5 and 4-3 the left and right detection settings,
                // each reordered by bit2_Arrangement; bits 2-0 stay 0.
                str[26] = (byte)(ZeroCross * 128 + bit2_Arrangement[ZeroCrossDetection_L] * 32 + bit2_Arrangement[ZeroCrossDetection_R] * 8);
                // Bits 7 to 4 are the single-bit SoftMute, Mute, SoftStep and Testing flags, bits
                // 3-2 MuteTime and bits 1-0 SoftStepTime, both reordered by bit2_Arrangement;
                // MuteTime 1 gives 2 * 4 = 8.
                str[27] = (byte)(SoftMute * 128 + Mute * 64 + SoftStep * 32 + Testing * 16 + bit2_Arrangement[MuteTime] * 4 + bit2_Arrangement[SoftStepTime]);
                // The last byte is written as 0 in both modes.
                str[28] = 0;

            }
            else if (LR_Sync == 1)
            {
                // Linked mode: each right-channel byte repeats the left-channel encoding.
                // InputGain_R, Volume_R, the right tone fields, GeneralVolume_R, FaderRF, FaderRR,
                // FaderFront_R, Ext_R and ZeroCrossDetection_R are therefore ignored.
                str[0] = (byte)Basic_Arrangement[InputSelector1];
                str[1] = (byte)Basic_Arrangement[InputSelector2];
                str[2] = (byte)Basic_Arrangement[InputGain_L];
                str[3] = (byte)Basic_Arrangement[InputGain_L];
                str[4] = (byte)Volume_Arrangement[Volume_L];
                str[5] = (byte)Volume_Arrangement[Volume_L];
                str[6] = (byte)(bit2_Arrangement[Bassf0_L] * 64 + BassQ_L * 32);
                str[7] = (byte)(bit2_Arrangement[Bassf0_L] * 64 + BassQ_L * 32);
                str[8] = (byte)(bit2_Arrangement[Midf0_L] * 64 + MidQ_L * 32);
                str[9] = (byte)(bit2_Arrangement[Midf0_L] * 64 + MidQ_L * 32);
                str[10] = (byte)(bit2_Arrangement[Treblef0_L] * 64 + TrebleQ_L * 32);
                str[11] = (byte)(bit2_Arrangement[Treblef0_L] * 64 + TrebleQ_L * 32);
                str[12] = (byte)Gain_Arrangement[BassGain_L];
                str[13] = (byte)Gain_Arrangement[BassGain_L];
                str[14] = (byte)Gain_Arrangement[MidGain_L];
                str[15] = (byte)Gain_Arrangement[MidGain_L];
                str[16] = (byte)Gain_Arrangement[TrebleGain_L];
                str[17] = (byte)Gain_Arrangement[TrebleGain_L];
                str[18] = (byte)Basic_Arrangement[GeneralVolume_L];
                str[19] = (byte)Basic_Arrangement[GeneralVolume_L];
                // Bytes 22 and 23 repeat FaderLF and FaderLR, so the right faders follow the left
                // ones.
                str[20] = (byte)Basic_Arrangement[FaderLF];
                str[21] = (byte)Basic_Arrangement[FaderLR];
                str[22] = (byte)Basic_Arrangement[FaderLF];
                str[23] = (byte)Basic_Arrangement[FaderLR];
                // FaderFront_L fills both bit 6 and bit 5; a value of 1 adds 64 + 32 = 96.
                str[24] = (byte)(GeneralInput * 128 + FaderFront_L * 64 + FaderFront_L * 32 + bit2_Arrangement[GeneralInputSelect] * 8 + OutLevel * 4 + bit2_Arrangement[FaderRear]);
                // Ext_L feeds bits 3 and 2, so Ext_L 1 adds 8 + 4 = 12.
                str[25] = (byte)(Laudness * 128 + TonePath_Arrangement[TonePath] * 16 + Ext_L * 8 + Ext_L * 4);
                str[26] = (byte)(ZeroCross * 128 + bit2_Arrangement[ZeroCrossDetection_L] * 32 + bit2_Arrangement[ZeroCrossDetection_L] * 8);
                // This byte has no left/right fields and is encoded the same way as in the
                // independent branch.
                str[27] = (byte)(SoftMute * 128 + Mute * 64 + SoftStep * 32 + Testing * 16 + bit2_Arrangement[MuteTime] * 4 + bit2_Arrangement[SoftStepTime]);
                str[28] = 0;
            
            }

            // Callers get a new array on each call, so changing it does not alter the stored
            // settings.
            return str;

        }

        // インスタンスをコピーし、コピーしたインスタンスを返す
        public SAVE_DATA Clone()
        {
            // Returns a separate object rebuilt from serialized data, so later property changes on
            // either object do not affect the other.
            return CloneHelper.Clone(this);
        }

        //外部参照用
        public byte[] GetByteData
        {
            // Recomputed from the current fields on every read, so it reflects the latest property
            // values and LRSync_Flg.
            get { return datastring(); }
        }
        /// <summary>
        /// 0 encodes left and right separately and 1 copies left into right. Any other value makes
        /// GetByteData return all zeros.
        /// </summary>
        public UInt16 LRSync_Flg
        {
            get { return LR_Sync; }
            set { LR_Sync = value; }
        }
        public UInt16 Input_Selector1
        {
            get { return InputSelector1; }
            set { InputSelector1 = value; }
        }
        public UInt16 Input_Selector2
        {
            get { return InputSelector2; }
            set { InputSelector2 = value; }
        }
        public UInt16 Input_Gain_L
        {
            get { return InputGain_L; }
            set { InputGain_L = value; }
        }
        /// <summary>
        /// Read by GetByteData only while LRSync_Flg is 0. The same holds for the other
        /// right-channel properties and for Fader_RFOUT and Fader_RROUT.
        /// </summary>
        public UInt16 Input_Gain_R
        {
            get { return InputGain_R; }
            set { InputGain_R = value; }
        }
        public UInt16 Volume_Control_L
        {
            get { return Volume_L; }
            set { Volume_L = value; }
        }
        public UInt16 Volume_control_R
        {
            get { return Volume_R; }
            set { Volume_R = value; }
        }
        public UInt16 BassControl_f0_L
        {
            get { return Bassf0_L; }
            set { Bassf0_L = value; }
        }
        public UInt16 BassControl_f0_R
        {
            get { return Bassf0_R; }
            set { Bassf0_R = value; }
        }
        public UInt16 BassControl_Q_L
        {
            get { return BassQ_L; }
            set { BassQ_L = value; }
        }
        public UInt16 BassControl_Q_R
        {
            get { return BassQ_R; }
            set { BassQ_R = value; }
        }
        public UInt16 MidControl_f0_L
        {
            get { return Midf0_L; }
            set { Midf0_L = value; }
        }
        public UInt16 MidControl_f0_R
        {
            get { return Midf0_R; }
            set { Midf0_R = value; }
        }
        public UInt16 MidControl_Q_L
        {
            get { return MidQ_L; }
            set { MidQ_L = value; }
        }
        public UInt16 MidControl_Q_R
        {
            get { return MidQ_R; }
            set { MidQ_R = value; }
        }
        public UInt16 TrebleControl_f0_L
        {
            get { return Treblef0_L; }
            set { Treblef0_L = value; }
        }
        public UInt16 TrebleControl_f0_R
        {
            get { return Treblef0_R; }
            set { Treblef0_R = value; }
        }
        public UInt16 TrebleControl_Q_L
        {
            get { return TrebleQ_L; }
            set { TrebleQ_L = value; }
        }
        public UInt16 TrebleControl_Q_R
        {
            get { return TrebleQ_R; }
            set { TrebleQ_R = value; }
        }
        public UInt16 BassControl_Gain_L
        {
            get { return BassGain_L; }
            set { BassGain_L = value; }
        }
        public UInt16 BassControl_Gain_R
        {
            get { return BassGain_R; }
            set { BassGain_R = value; }
        }
        public UInt16 MidControl_Gain_L
        {
            get { return MidGain_L; }
            set { MidGain_L = value; }
        }
        public UInt16 MidControl_Gain_R
        {
            get { return MidGain_R; }
            set { MidGain_R = value; }
        }
        public UInt16 TrebleControl_Gain_L
        {
            get { return TrebleGain_L; }
            set { TrebleGain_L = value; }
        }
        public UInt16 TrebleControl_Gain_R
        {
            get { return TrebleGain_R; }
            set { TrebleGain_R = value; }
        }
        public UInt16 General_Volume_L
        {
            get { return GeneralVolume_L; }
            set { GeneralVolume_L = value; }
        }
        public UInt16 General_Volume_R
        {
            get { return GeneralVolume_R; }
            set { GeneralVolume_R = value; }
        }
        public UInt16 Fader_LFOUT
        {
            get { return FaderLF; }
            set { FaderLF = value; }
        }
        public UInt16 Fader_LROUT
        {
            get { return FaderLR; }
            set { FaderLR = value; }
        }
        public UInt16 Fader_RFOUT
        {
            get { return FaderRF; }
            set { FaderRF = value; }
        }
        public UInt16 Fader_RROUT
        {
            get { return FaderRR; }
            set { FaderRR = value; }
        }
        public UInt16 General_InputMode
        {
            get { return GeneralInput; }
            set { GeneralInput = value; }
        }
        public UInt16 Fader_Front_L
        {
            get { return FaderFront_L; }
            set { FaderFront_L = value; }
        }
        public UInt16 Fader_Front_R
        {
            get { return FaderFront_R; }
            set { FaderFront_R = value; }

        }
        /// <summary>
        /// Passed through bit2_Arrangement, as are Fader_Rear, both zero-cross detections and both
        /// time settings. Only 0-3 encode, and 4 or more throws when the bytes are built.
        /// </summary>
        public UInt16 General_InputSelect
        {
            get { return GeneralInputSelect; }
            set { GeneralInputSelect = value; }
        }
        public UInt16 OutLevel_Detection
        {
            get { return OutLevel; }
            set { OutLevel = value; }
        }
        public UInt16 Fader_Rear
        {
            get { return FaderRear; }
            set { FaderRear = value; }
        }
        public UInt16 Laudness_Control
        {
            get { return Laudness; }
            set { Laudness = value; }
        }
        /// <summary>
        /// Its looked-up value times 16 fills bits 6-4 of byte 25, under the loudness flag in bit
        /// 7; value 5 maps to 6, giving 96.
        /// </summary>
        public UInt16 TonePathCircuit
        {
            get { return TonePath; }
            set { TonePath = value; }
        }
        public UInt16 EXTOUT_L
        {
            get { return Ext_L; }
            set { Ext_L = value; }
        }
        public UInt16 EXTOUT_R
        {
            get { return Ext_R; }
            set { Ext_R = value; }
        }
        public UInt16 ZeroCrossControl
        {
            get { return ZeroCross; }
            set { ZeroCross = value; }
        }
        public UInt16 ZeroCrossControl_Detection_L
        {
            get { return ZeroCrossDetection_L; }
            set { ZeroCrossDetection_L = value; }
        }
        public UInt16 ZeroCrossControl_Detection_R
        {
            get { return ZeroCrossDetection_R; }
            set { ZeroCrossDetection_R = value; }
        }
        public UInt16 SoftMute_Setting
        {
            get { return SoftMute; }
            set { SoftMute = value; }
        }
        public UInt16 Mute_Setting
        {
            get { return Mute; }
            set { Mute = value; }
        }
        public UInt16 SoftStep_Setting
        {
            get { return SoftStep; }
            set { SoftStep = value; }
        }
        public UInt16 TestMode
        {
            get { return Testing; }
            set { Testing = value; }
        }
        /// <summary>
        /// Uses bits 3-2 of byte 27 after bit2_Arrangement, so index 2 becomes 1 and adds 4.
        /// </summary>
        public UInt16 MuteSettingTime
        {
            get { return MuteTime; }
            set { MuteTime = value; }
        }
        public UInt16 SoftStepSettingTime
        {
            get { return SoftStepTime; }
            set { SoftStepTime = value; }
        }
    }


    //インスタンスのクローン加工
    public class CloneHelper
    {
        // インスタンスをディープコピーし、コピーしたインスタンスを返す
        public static T Clone<T>(T target)
        {
            // ディープコピーしたインスタンスを格納する変数
            Object result = null;


            // 一時的に記憶領域に保存
            using (MemoryStream ms = new MemoryStream())
            {

                // Built for typeof(T); for a [Serializable] type such as SAVE_DATA it writes every
                // field, private ones included.
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));

                // クローン化したいインスタンスを保存する
                serializer.WriteObject(ms, target);

                // 一時的に記憶した情報を元に、オブジェクトを生成する
                ms.Position = 0;
                // Reading starts from the position rewound just above; without the rewind the
                // stream would sit at its end and ReadObject would fail.
                result = serializer.ReadObject(ms);
            }

            // 型キャストし返す
            return (T)result;
        }
    }

    

 }
