//========================================
//
//	概要	：	変換ツール定義を行います。
//
//=========================================
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Utility
{
	/// <summary>
	/// Static helpers for hex and decimal digit conversion in byte and char arrays, XML save and
	/// load through XmlSerializer, DOS date and time packing, filtered mean and standard deviation,
	/// fixed-point conversion between strings and numbers, and BinaryWriter and BinaryReader field
	/// access that keeps a running 16-bit byte sum.
	/// </summary>
	public static class Tool
	{
		// ------------------------------------------------
		//
		//	二桁の16進数を１桁ずつ格納したbyte型配列データを１byte形式に変換する
		//     
		// ------------------------------------------------
		public static byte AsciiToByte( byte dataH , byte dataL)
		{
			// Masking with 0xCF clears bits 4 and 5, so a digit character '0'..'9' (0x30..0x39)
			// becomes its value 0..9; for example '4' and '2' give (0x04 << 4) | 0x02 = 0x42.
			byte sum = (byte)( ( (dataH & 0xCF) << 4) | (dataL & 0xCF) );

			return sum;
		}

		// ------------------------------------------------
		//
		//	value値で指定した値を指定したbit数でascii変換を行い
		//　　 指定したoffset値から格納を行う
		//     
		// ------------------------------------------------
		public static void CommonToAscii( byte[] ary , int offset , ulong data , int size)
		{

			// For an even size, si is the bit position of the most significant nibble: size 4
			// gives si = 12, so nibbles are taken at shifts 12, 8, 4 and 0, and size 2 gives
			// shifts 4 and 0. Nibbles above that span are not written.
			int si = (size / 2) * 8 - 4;

			for (int i = 0; i < size; i++)
			{
				// ORing a nibble 0..9 with 0x30 yields '0'..'9', so data 0x1234 with size 4 writes
				// "1234". The caller must supply offset + size bytes in ary.
				ary[offset + i] = (byte)((data >> si) & 0x0f | 0x30);
				si -= 4;
			}

		}

		//unsigned char 型数値をasciiへ変換
		public static bool ByteToAscii(byte[] ary, int offset, byte data)
		{
			CommonToAscii(ary, offset, data, 2);

			// Always returns true; the result carries no error state.
			return true;
		}

		//unsigned short 型数値をasciiへ変換
		public static bool UshortToAscii(byte[] ary, int offset, ushort data)
		{
			CommonToAscii(ary, offset, data, 4);

			return true;
		}

		// unsigned long 型数値をasciiへ変換
		public static bool UlongToAscii(byte[] ary, int offset, ulong data)
		{
			// Size 8 starts at shift 28, so only the low 32 bits of data become digits.
			CommonToAscii(ary, offset, data, 8);

			return true;
		}

		// ------------------------------------------------
		//
		//	value値で指定した値を指定したbit数でASCII16進数変換を行い
		//　　 指定したoffset値から格納を行う
		//     
		// ------------------------------------------------
		public static void CommonToAsciiHex(byte[] ary , int offset , ulong data , int size)
		{
			for (int i = size - 1; i >= 0; --i)
			{
				var k = data % 16;
				// Digits come from the least significant end, so the value is right-aligned and
				// zero-padded. 0x2F with size 4 gives "002F", letters are uppercase, and digits
				// above size are dropped.
				ary[i + offset] = (byte)((k < 10) ? ('0' + k) : ('A' + k - 10));
				data /= 16;
			}
		}

		//unsigned char 型数値をASCII16進数へ変換
		public static void ByteToAsciiHex(byte[] ary , int offset , byte data)
		{
			CommonToAsciiHex( ary , offset , data , 2);
		}

		// unsigned short 型数値をASCII16進数へ変換
		public static void UshortToAsciiHex(byte[] ary, int offset, UInt16 data)
		{
			CommonToAsciiHex(ary, offset, data, 4);
		}

		// unsigned long 型数値をASCII16進数へ変換
		public static void UlongToAsciiHex(byte[] ary, int offset, UInt64 data)
		{
			// Eight digits cover only the low 32 bits of the ulong; higher bits are discarded.
			CommonToAsciiHex( ary , offset , data , 8);
		}

		// ------------------------------------------------
		//
		//	
		//     char型の16進数を数値に変換する
		// ------------------------------------------------
		public static bool AsciiHexToUlong(out ulong data , char c)
		{
			// Wraps the single character in a one-element array so the same parsing loop handles
			// it.
			char [] cArray = {c};
			return( AsciiHexToUlong( out data , cArray , 0 , cArray.Length ) );	

		}
		public static bool AsciiHexToUlong(out ulong data , char [] ary )
		{
			return( AsciiHexToUlong( out data , ary , 0 , ary.Length ) );
		}

		public static bool AsciiHexToUlong(out ulong data , char[] ary , int offset , int length)
		{

			byte ba;
			// data starts at zero, so a length of 0 returns true with 0.
			data = 0;

			for (int i = 0; i < length; ++i)
			{
				// Each char is narrowed to its low byte before the range tests.
				ba = (byte)ary[i + offset];

				if ((ba >= '0') && (ba <= '9'))
				{
					// Each valid digit shifts the accumulated value left by one hex digit. "1aF"
					// gives ((0x1 << 4) + 0xA) << 4 + 0xF = 0x1AF; both letter cases are accepted.
					data = (data << 4) + (ulong)(ba - '0');
				}
				else if ((ba >= 'A') && (ba <= 'F'))
				{
					data = (data << 4) + (ulong)(ba - 'A' + 10);
				}
				else if ((ba >= 'a') && (ba <= 'f'))
				{
					data = (data << 4) + (ulong)(ba - 'a' + 10);
				}
				else
				{
					// Stops at the first non-hex character; data then holds the value of the
					// digits read before it.
					return false;
				}
			}

			return true;
		}

		// ------------------------------------------------
		//
		//	
		//     ２桁の16進数を数値に変換する
		// ------------------------------------------------
		public static byte AsciiHexToByte(char dataH , char dataL)
		{
			byte[] ba;
			ba = new byte[] { (byte)dataH, (byte)dataL };

			byte value = 0;

			// Unlike AsciiHexToUlong, a character outside the hex ranges matches no branch and is
			// skipped, so 'G','5' yields 0x05 and no error is reported.
			for (int i = 0; i < ba.Length; ++i)
			{
				byte c = ba[i];
				if ((c >= '0') && (c <= '9'))
				{
					// Two hex digits can not exceed 0xFF, so the byte cast keeps the full value.
					value = (byte)((value << 4) + (byte)(c - '0'));
				}
				else if ((c >= 'A') && (c <= 'F'))
				{
					value = (byte)((value << 4) + (byte)(c - 'A' + 10));
				}
				else if ((c >= 'a') && (c <= 'f'))
				{
					value = (byte)((value << 4) + (byte)(c - 'a' + 10));
				}
			}

			return value;
		}

		// ------------------------------------------------
		//
		//	unsigned long 型数値を16進数で指定したケタ数のchar型配列に変換する
		//	ascii化はされないので注意		 
		// ------------------------------------------------
		public static void UlongToAsciiHex(char[] ary , ulong data)
		{
			// Every position of ary is filled from the right, so the array length sets the digit
			// count. A 4-char array with 0x2F becomes '0','0','2','F', and higher digits are
			// dropped.
			for (int i = ary.Length - 1; i >= 0; --i)
			{
				var k = data % 16;
				ary[i] = (char)((k < 10) ? ('0' + k) : ('A' + k - 10));
				data /= 16;
			}
		}

		// ------------------------------------------------
		//
		//	unsigned long型数値を10進数の文字列に変換する
		//
		// ------------------------------------------------
		public static void UlongToAscii(char[] ary, ulong data)
		{
			// Writes decimal digits from the right end. 123 into a 5-char array sets positions
			// 2..4 to '1','2','3' and leaves positions 0..1 untouched.
			int i = ary.Length - 1;

			// The loop ends when data runs out or the array is full, so a value of 0 writes no
			// digit at all and surplus high digits are discarded.
			while (data > 0 && i >= 0)
			{
				ulong u = data % 10;
				ary[i--] = (char)('0' + u);
				data /= 10;
			}
		}

		// ------------------------------------------------
		//
		//	文字列を10進数のunsigned long型数値に変換する
		//  文字コートでのアスキー化ではないことに注意
		//     
		//     data  = c( 12345678 )
		//     data  = c( 10の8乗+10の7乗+・・・・・・・・+10の1乗+10の0乗 ）
		//
		// ------------------------------------------------
		public static bool AsciiToUlong(out ulong data, char[] ary)
		{
			return (AsciiToUlong(out data, ary, 0, ary.Length));
		}

		public static bool AsciiToUlong(out ulong data, char[] ary, int offset, int length)
		{

			byte ba;
			// An empty range returns true with 0.
			data = 0;

			for (int i = 0; i < length; ++i)
			{
				ba = (byte)ary[i + offset];

				if ((ba >= '0') && (ba <= '9'))
				{
					// Decimal accumulation: "407" gives (4*10+0)*10+7 = 407.
					data = data * 10 + (ulong)(ba - '0');
				}
				else
				{
					// Any non-digit, including a sign, space or decimal point, ends parsing with
					// false; data keeps the digits read so far.
					return false;
				}
			}

			return true;
		}

		// ------------------------------------------------
		//
		//	XMLファイルに構造体などの変数を保存する
		//  目的の構造体定義にXmlRootタグが必要
		// ------------------------------------------------
		public static bool SaveXml(string filePath, System.Object target)
		{
			// Any exception from creating the file, building the serializer or serializing gives
			// false and is discarded. A null target also fails here through GetType.
			bool Ret = true;
			FileStream stream = null;

			try
			{
				// ファイルストリームを作成
				stream = new FileStream(filePath, FileMode.Create);

				// stream から UTF-8 テキスト ライターを作成
				TextWriter writer = new StreamWriter(stream, new UTF8Encoding());

				// XmlSerializer を作成し構造保存
				XmlSerializer serializer = new XmlSerializer(target.GetType());
				// The writer was built with new UTF8Encoding(), which emits no byte-order mark.
				// The serializer uses target's runtime type, not its declared type.
				serializer.Serialize(writer, target);

			}
			catch (System.Exception)
			{
				Ret = false;
			}
			finally
			{
				// Closes the file whether or not serialization succeeded; stream stays null if the
				// FileStream constructor threw.
				if (stream != null)
				{
					stream.Close();
				}
			}

			return Ret;
		}

		// ------------------------------------------------
		//
		//	XMLファイルに構造体などの変数を保存する
		//  目的の構造体定義にXmlRootタグが必要
		//  保存の際にはインデントタブの挿入機能をオン
		// ------------------------------------------------
		public static bool SaveXmlEx(string filePath, System.Object target, int nIndent)
		{
			bool Ret = true;
			XmlTextWriter writer = null;

			try
			{
				// XmlTextWriter creates or overwrites the file itself and writes in
				// Encoding.Default, not the UTF-8 that SaveXml uses.
				writer = new XmlTextWriter(filePath, Encoding.Default);
				writer.Formatting = Formatting.Indented;
				// Indentation counts IndentChar characters per level, a space by default, so
				// nIndent 2 indents each nested element by two spaces.
				writer.Indentation = nIndent;

				// XmlSerializer を作成し構造保存
				XmlSerializer serializer = new XmlSerializer(target.GetType());
				serializer.Serialize(writer, target);

			}
			catch (System.Exception)
			{
				Ret = false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}

			return Ret;
		}

		// ------------------------------------------------
		//
		//	XMLファイルを指定された構造体変数に読み込む
		//  目的の構造体定義にXmlRootタグが必要
		// ------------------------------------------------
		public static object LoadXml(string filePath, System.Type type)
		{
			// Stays null if the file is missing or unreadable or its XML does not match type, so
			// callers must check for null before casting the result to type.
			FileStream stream = null;
			object target = null;

			try
			{
				// ファイルストリームを作成
				stream = new FileStream(filePath, FileMode.Open);

				// XmlSerializer を作成し構造保存
				XmlSerializer serializer = new XmlSerializer(type);
				target = serializer.Deserialize(stream);
			}
			catch (System.Exception)
			{

			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}

			return target;
		}

		// ------------------------------------------------
		//
		//	XMLファイルを指定された構造体変数に読み込む
		//  目的の構造体定義にXmlRootタグが必要
		// ------------------------------------------------
		public static object LoadXmlEx(string filePath, System.Type type)
		{
			StreamReader sr = null;
			object target = null;

			try
			{

				// StreamReader detects the encoding from a byte-order mark and otherwise reads
				// UTF-8; apart from this reader, the method matches LoadXml.
				sr = new StreamReader( filePath );

				// XmlSerializer を作成し構造保存
				XmlSerializer serializer = new XmlSerializer(type);
				target = serializer.Deserialize(sr);
			}
			catch (System.Exception)
			{

			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
				}
			}

			return target;
		}


		// ------------------------------------------------
		//
		//	現在日付からドス形式の日付・時刻を作成する
		// ------------------------------------------------
		public static void CreateDosTime(
			out UInt16 dosdate,
			out UInt16 dostime
		)
		{
			dosdate = 0;
			// Packs the date in the 16-bit DOS layout: bits 15-9 hold years since 1980, bits 8-5
			// the month and bits 4-0 the day, built by shifting left 4 and then 5. Month 3 and day
			// 15 give 3*32 + 15 = 111 in the low nine bits.
			dosdate = (ushort)(System.DateTime.Now.Year - 1980);
			dosdate = (ushort)(dosdate << 4);
			dosdate = (ushort)(dosdate + System.DateTime.Now.Month);
			dosdate = (ushort)(dosdate << 5);
			dosdate = (ushort)(dosdate + System.DateTime.Now.Day);

			dostime = 0;
			// Time layout: bits 15-11 hour, 10-5 minute and 4-0 halved seconds, so 13:45:30 gives
			// 13*2048 + 45*32 + 15 = 28079.
			dostime = (ushort)(System.DateTime.Now.Hour);
			dostime = (ushort)(dostime << 6);
			dostime = (ushort)(dostime + System.DateTime.Now.Minute);
			dostime = (ushort)(dostime << 5);
			// Integer division by two rounds odd seconds down, giving two-second resolution.
			dostime = (ushort)(dostime + System.DateTime.Now.Second / 2);
		}

		// -------------------------------------------------
		// 指定値の標準偏差の取得を行う
		//　 resultは測定値を使用しa接点検査では利用しない
		// ------------------------------------------------
		public static bool StandardDeviation(
			byte[] result ,
			double[] value ,
			out double standardDeviation ,
			out int n
			)
		{
			standardDeviation = 0.0;
			n = 0;

			// The arrays are paired by index, so unequal lengths are rejected before any summing.
			if(result.Length != value.Length)
			{
				return false;
			}

			double sum = 0.0;		// シグマX2の初期値
			double sumX = 0.0;		// シグマXの初期値
				
			for(int i=0; i<value.Length; i++)		// シグマX2計算
			{
				// Only entries whose result byte is exactly 1 are included; any other value
				// excludes the matching measurement.
				if(result[i] == 1)
				{
					sum += value[i]*value[i];	// 値の二乗を足していく
					sumX += value[i];	// 値を足していく
					n += 1;	// 二乗の数をインクリメントしていく
				}
			}

			if(n > 1)		// 0又は1だと求められない
			{
				// Sample variance by the one-pass formula (Σx² − (Σx)²/n)/(n−1). Values 2, 4 and 6
				// give (56 − 144/3)/2 = 4, so the deviation is 2.
				double temp = (sum-sumX*sumX/n)/(n-1);	// 分母を除いた分散を求める
	
				standardDeviation = Math.Sqrt(temp);	// 分散を求めた後Root2をして平均値σを求める
				return true;
			}
			else		// n=0 or n=1 の時
			{
				// n is reset to 0, so a single included value reports a count of zero along with
				// false.
				n=0;
				return false;
			}
		}

		// -------------------------------------------------
		// 指定値の平均値の取得を行う
		//　resultは測定値を使用しa接点検査では利用しない
		// ------------------------------------------------
		public static bool Average(byte[] result , double[] value , out double average , out int n)
		{
			average = 0.0;
			n = 0;
	
			if(result.Length != value.Length)
			{
				return false;
			}


			for(int i=0; i<value.Length; i++)
			{
				if(result[i] == 1)		// 合格したものだけカウント
				{
					average += value[i];
					n += 1;

				}
			}

			// With 2, 4 and 6 all flagged, average = 12/3 = 4. If nothing is flagged, average
			// stays 0.0 and false is returned.
			if(n>0)
			{
				average = average/n;
				return true;
			}


			return false;
		}

		//
		// 文字列を10進数表記のintを返す
		//
		public static bool StringToData(string strText, out int nData, int nDecimal)
		{

			bool ret;
			double dData;

			ret = false;

			// Null or empty text yields false; every early exit sets nData because it is an out
			// parameter.
			if (strText == null || strText.Length == 0)
			{
				nData = 0;
				return ret;
			}


			// nDecimal is the number of decimal places kept in the scaled integer result, accepted
			// from 0 to 10.
			if ((nDecimal < 0) || (10 < nDecimal))
			{	// ケタ数がおかしすぎる
				nData = 0;
				return ret;
			}


			// Evaluates as (true == TryParse) == false, which is true exactly when parsing fails.
			// Parsing follows the current culture's number format.
			if (true == Double.TryParse(strText, out dData) == false)
			{	// 実数値じゃない
				nData = 0;
				return ret;
			}

			// 
			bool bNegative;
			bNegative = false;
			// The sign is removed here and reapplied at the end, so the rounding below acts on the
			// magnitude and halves round away from zero.
			if (dData < 0)
			{
				dData *= -1;
				bNegative = true;
			}


			// tmp is 10 to the power nDecimal+1, one digit past the kept places; adding 5 there
			// and truncating with the int cast rounds half up. "0.75" with nDecimal 1 gives 75+5 =
			// 80, then 0.8, then 8; "2.5" with nDecimal 0 gives 30/10 = 3.
			int tmp = (int)Math.Pow(10, (nDecimal + 1));
			dData = (int)(dData * tmp + 5);
			dData = dData / tmp;

			if (nDecimal != 0)
			{
				// Scales the rounded value to an integer count of the smallest kept decimal unit,
				// truncating any floating remainder.
				nData = (int)(dData * Math.Pow(10, nDecimal));
			}
			else
			{
				nData = (int)dData;
			}

			if (bNegative == true)
			{
				nData *= -1;
			}

			return true;
		}

		//
		// 文字列を10進数表記のlongを返す
		//
		public static bool StringToDataLong(string strText, out long nData, int nDecimal)
		{

			bool ret;
			double dData;

			ret = false;

			if (strText == null || strText.Length == 0)
			{
				nData = 0;
				return ret;
			}
			if( (nDecimal < 0) || ( 10 < nDecimal ) )
			{	// ケタ数がおかしすぎる
				nData = 0;
				return ret;
			}


			if (true == Double.TryParse(strText, out dData) == false)
			{	// 実数値じゃない
				nData = 0;
				return ret;
			}

			// 
			bool bNegative;
			bNegative = false;
			if (dData < 0)
			{
				dData *= -1;
				bNegative = true;
			}


			// Here tmp stays a double, 1 rather than 5 is added one digit past the kept places,
			// and nothing truncates this step. "2.5" with nDecimal 0 gives 26/10 = 2.6, and the
			// long cast later makes it 2.
			double tmp = Math.Pow( 10 , ( nDecimal + 1 ));
			dData = (dData * tmp + 1);
			dData = dData / tmp;

			if( nDecimal != 0 )
			{
			    // The power is cast to long before multiplying, and the long cast of the product
			    // drops the fraction.
			    nData = (long)( dData * (long)Math.Pow( 10 , nDecimal ));
			}
			else
			{
			nData = (long)dData;
			}

			if (bNegative == true)
			{
				nData *= -1;
			}

			return true;

		}
		//
		// 文字列を10進数表記のdoubleを返す
		//
		public static bool StringToDataDouble(string strText, out double nData, int nDecimal)
		{

			bool ret;
			double dData;

			ret = false;

			if (strText == null || strText.Length == 0)
			{
				nData = 0;
				return ret;
			}
			// Accepts up to 11 places, one more than the int and long versions.
			if( (nDecimal < 0) || ( 11 < nDecimal ) )
			{	// ケタ数がおかしすぎる
				nData = 0;
				return ret;
			}


			if (true == Double.TryParse(strText, out dData) == false)
			{	// 実数値じゃない
				nData = 0;
				return ret;
			}

			// 
			bool bNegative;
			bNegative = false;
			if (dData < 0)
			{
				dData *= -1;
				bNegative = true;
			}


			// Multiplying and then dividing by the same power leaves the parsed magnitude apart
			// from floating-point rounding; no rounding to nDecimal places happens.
			int tmp = (int)Math.Pow(10, (nDecimal + 1));
			dData = (dData * tmp);
			dData = dData / tmp;
			nData = (double)dData;

			if (bNegative == true)
			{
				nData *= -1;
			}

			return true;

		}
		//
		// 文字列を10進数表記のdecimalを返す
		//
		public static bool StringToDatadecimal(string strText, out decimal nData, int nDecimal)
		{

			bool ret;
			double dData;

			ret = false;

			if (strText == null || strText.Length == 0)
			{
				nData = 0;
				return ret;
			}
			if( (nDecimal < 0) || ( 11 < nDecimal ) )
			{	// ケタ数がおかしすぎる
				nData = 0;
				return ret;
			}


			if (true == Double.TryParse(strText, out dData) == false)
			{	// 実数値じゃない
				nData = 0;
				return ret;
			}

			// 
			bool bNegative;
			bNegative = false;
			if (dData < 0)
			{
				dData *= -1;
				bNegative = true;
			}


			// The value passes through double before the decimal conversion, so it carries only
			// double precision.
			int tmp = (int)Math.Pow(10, (nDecimal + 1));
			dData = (dData * tmp);
			dData = dData / tmp;
			nData = (decimal)dData;

			if (bNegative == true)
			{
				nData *= -1;
			}

			return true;

		}

		//
		// 10進数表記のintを文字列に変換
		//
		public static void DataToString(out string strText, int nData, int nDecimal)
		{

			int iLower;
			string strSign;

			iLower = nData;
			strSign = "";

			// Works on the magnitude and prepends "-" so the fraction prints without its own sign;
			// -5 with nDecimal 2 gives "-0.05".
			if (nData < 0)
			{
				iLower = nData * -1;
				strSign = "-";
			}


			// nData is fixed-point with nDecimal implied places. 12345 with nDecimal 2 splits into
			// 12345/100 = 123 and 12345%100 = 45 and prints "123.45".
			int tmp = (int)Math.Pow(10, nDecimal);
			string temp;

			if (nDecimal == 1)
			{
					// The point is a literal '.', whatever the current culture.
					temp = String.Format("{0}.{1:0}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 2)
			{
					// The zero-padded format keeps leading zeros in the fraction, so 12305 prints
					// "123.05" and not "123.5".
					temp = String.Format("{0}.{1:00}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 3)
			{
					temp = String.Format("{0}.{1:000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 4)
			{
					temp = String.Format("{0}.{1:0000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 5)
			{
					temp = String.Format("{0}.{1:00000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 6)
			{
					temp = String.Format("{0}.{1:000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 7)
			{
					temp = String.Format("{0}.{1:0000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 8)
			{
					temp = String.Format("{0}.{1:00000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 9)
			{
					temp = String.Format("{0}.{1:000000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 10)
			{
					temp = String.Format("{0}.{1:0000000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 11)
			{
					temp = String.Format("{0}.{1:00000000000}", iLower / tmp, iLower % tmp);
			}
			else
			{
				// nDecimal 0, negative or above 11 prints the whole magnitude with no point.
				temp = String.Format("{0}", iLower);
			}
			
			strText = strSign + temp;

		}



		//
		// 10進数表記のlongを文字列に変換
		//
		public static void DataToString(out string strText, Int64 nData, int nDecimal)
		{


			Int64 iLower;
			string strSign;

			iLower = nData;
			strSign = "";

			if (nData < 0)
			{
				iLower = nData * -1;
				strSign = "-";
			}


			// Uses the same split as the int overload in long arithmetic, so larger fixed-point
			// values fit.
			long tmp = (long)Math.Pow(10, nDecimal);
			string temp;

			if (nDecimal == 1)
			{
				temp = String.Format("{0}.{1:0}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 2)
			{
				temp = String.Format("{0}.{1:00}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 3)
			{
				temp = String.Format("{0}.{1:000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 4)
			{
				temp = String.Format("{0}.{1:0000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 5)
			{
				temp = String.Format("{0}.{1:00000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 6)
			{
				temp = String.Format("{0}.{1:000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 7)
			{
				temp = String.Format("{0}.{1:0000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 8)
			{
				temp = String.Format("{0}.{1:00000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 9)
			{
				temp = String.Format("{0}.{1:000000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 10)
			{
				temp = String.Format("{0}.{1:0000000000}", iLower / tmp, iLower % tmp);
			}
			else if (nDecimal == 11)
			{
				temp = String.Format("{0}.{1:00000000000}", iLower / tmp, iLower % tmp);
			}
			else
			{
				temp = String.Format("{0}", iLower);
			}

			strText = strSign + temp;

		}

		//
		// 10進数表記のdoubleを文字列に変換
		//
		public static void DataToString(out string strText, double nData, int nDecimal)
		{


			double iLower;
			string strSign;

			iLower = nData;
			strSign = "";

			// The sign is taken before formatting, so a small negative value that rounds to zero
			// still prints with "-": -0.001 with nDecimal 2 gives "-0.00".
			if( nData < 0 )
			{
					iLower = nData * -1;
					strSign = "-";
			}


			string temp;

			if (nDecimal == 1)
			{
				// The "f" format rounds the magnitude to the given places, so 3.14159 with
				// nDecimal 2 gives "3.14". The decimal separator follows the current culture,
				// unlike the literal '.' of the integer overloads.
				temp = String.Format("{0:f1}", iLower);
			}
			else if (nDecimal == 2)
			{
				temp = String.Format("{0:f2}", iLower);
			}
			else if (nDecimal == 3)
			{
				temp = String.Format("{0:f3}", iLower);
			}
			else if (nDecimal == 4)
			{
				temp = String.Format("{0:f4}", iLower);
			}
			else if (nDecimal == 5)
			{
				temp = String.Format("{0:f5}", iLower);
			}
			else if (nDecimal == 6)
			{
				temp = String.Format("{0:f6}", iLower);
			}
			else if (nDecimal == 7)
			{
				temp = String.Format("{0:f7}", iLower);
			}
			else if (nDecimal == 8)
			{
				temp = String.Format("{0:f8}", iLower);
			}
			else if (nDecimal == 9)
			{
				temp = String.Format("{0:f9}", iLower);
			}
			else if (nDecimal == 10)
			{
				temp = String.Format("{0:f10}", iLower);
			}
			else if (nDecimal == 11)
			{
				temp = String.Format("{0:f11}", iLower);
			}
			else
			{
				// Other nDecimal values fall back to the default general format.
				temp = String.Format("{0}",iLower);
			}
			
			strText = strSign + temp;
			
		}

		//
		// 10進数表記のdecimalを文字列に変換
		//
		public static void DataToString(out string strText, decimal nData, int nDecimal)
		{


			decimal iLower;
			string strSign;

			iLower = nData;
			strSign = "";

			// Mirrors the double overload for decimal values, with the same sign handling and
			// format choices.
			if (nData < 0)
			{
				iLower = nData * -1;
				strSign = "-";
			}


			string temp;

			if (nDecimal == 1)
			{
				temp = String.Format("{0:f1}", iLower);
			}
			else if (nDecimal == 2)
			{
				temp = String.Format("{0:f2}", iLower);
			}
			else if (nDecimal == 3)
			{
				temp = String.Format("{0:f3}", iLower);
			}
			else if (nDecimal == 4)
			{
				temp = String.Format("{0:f4}", iLower);
			}
			else if (nDecimal == 5)
			{
				temp = String.Format("{0:f5}", iLower);
			}
			else if (nDecimal == 6)
			{
				temp = String.Format("{0:f6}", iLower);
			}
			else if (nDecimal == 7)
			{
				temp = String.Format("{0:f7}", iLower);
			}
			else if (nDecimal == 8)
			{
				temp = String.Format("{0:f8}", iLower);
			}
			else if (nDecimal == 9)
			{
				temp = String.Format("{0:f9}", iLower);
			}
			else if (nDecimal == 10)
			{
				temp = String.Format("{0:f10}", iLower);
			}
			else if (nDecimal == 11)
			{
				temp = String.Format("{0:f11}", iLower);
			}
			else
			{
				temp = String.Format("{0}", iLower);
			}

			strText = strSign + temp;

		}

		//----------------------------------------------------------------------------
		// バイナリライタからのメモリ書き込み (ushort型固定)
		// + チェックサム加算
		// [IN]writer : メモリライター
		// [IN]data : 書き込みデータ
		// [IN,OUT]sum : 書き込みデータ加算
		public static void WriteMemoryInt16(
							ref BinaryWriter writer, 
							UInt16 data , 
							ref UInt16 sum
							)
		{
			
			// BitConverter gives the bytes in machine order while BinaryWriter writes
			// little-endian, but the sum only adds bytes, so their order does not change it.
			byte[] b = BitConverter.GetBytes( data );
			try
			{
				writer.Write(data);
			}
			catch
			{
				// The catch only rethrows, so a failed write propagates before sum is touched and
				// the checksum covers only what was written.
				throw;
			}

			for (int i = 0; i < 2; ++i)
			{
				// Each written byte is added to the 16-bit running sum the caller carries across
				// calls; 0x1234 adds 0x34 + 0x12 = 0x46.
				sum += b[i];
			}

		}

		// バイナリライタからのメモリ書き込み (short型固定)
		// + チェックサム加算
		// [IN]writer : メモリライター
		// [IN]data : 書き込みデータ
		// [IN,OUT]sum : 書き込みデータ加算
		public static void WriteMemoryInt16(
							ref BinaryWriter writer, 
							Int16 data , 
							ref UInt16 sum
							)
		{

			byte[] b = BitConverter.GetBytes(data);
			try
			{
				writer.Write(data);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 2; ++i)
			{
				sum += b[i];
			}
		}

		// バイナリライタからのメモリ書き込み (uint型固定)
		// + チェックサム加算
		// [IN]writer : メモリライター
		// [IN]data : 書き込みデータ
		// [IN,OUT]sum : 書き込みデータ加算
		public static void WriteMemoryInt32(
							ref BinaryWriter writer, 
							UInt32 data , 
							ref UInt16 sum
							)
		{

			byte[] b = BitConverter.GetBytes(data);
			try
			{
				writer.Write(data);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 4; ++i)
			{
				sum += b[i];
			}
		}


		/// <summary>
		/// Signed counterpart of the uint overload: four bytes are written and summed.
		/// </summary>
		public static void WriteMemoryInt32(
							ref BinaryWriter writer, 
							int data , 
							ref UInt16 sum
							)
		{
			byte[] b = BitConverter.GetBytes(data);
			try
			{
				writer.Write(data);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 4; ++i)
			{
				sum += b[i];
			}
		}


		// バイナリライタからのメモリ書き込み (double型固定)
		// + チェックサム加算
		// [IN]writer : メモリライター
		// [IN]data : 書き込みデータ
		// [IN,OUT]sum : 書き込みデータ加算
		public static void WriteMemoryDbl(
			ref BinaryWriter writer, 
			double data , 
			ref UInt16 sum
			)
		{

			byte[] b = BitConverter.GetBytes(data);
			try
			{
				writer.Write(data);
			}
			catch
			{
				throw;
			}

			// A double adds all eight bytes of its IEEE 754 representation to the sum.
			for (int i = 0; i < 8; ++i)
			{
				sum += b[i];
			}
		}


		// バイナリライタからのメモリ書き込み (string型固定)
		// + チェックサム加算
		// [IN]writer : メモリライター
		// [IN]data : 書き込みデータ
		// [IN,OUT]sum : 書き込みデータ加算
		public static void WriteMemoryStr(
							ref BinaryWriter writer, 
							string data , 
							ref UInt16 sum
							)
		{
			// Only the raw ASCII bytes are written, with no length prefix or terminator, unlike
			// BinaryWriter.Write(string). Characters outside ASCII are encoded as '?', and the
			// reader must know the length.
			byte[] b = Encoding.ASCII.GetBytes( data );
			try
			{
				writer.Write(b);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < b.Length; ++i)
			{
				sum += b[i];
			}
		}
		//-------------------------------------------------------
		//読み込み系
		//--------------------------------------------------------
		// バイナリリーダからのメモリ読み込み(16bit int型用 サム対応)
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [戻] 読み込みデータ
		public static Int16 ReadMemoryInt16( ref BinaryReader reader, ref UInt16 sum)
		{
			const int size = sizeof( Int16 );
			byte[] b = new byte[size];
			try
			{
				// ReadBytes returns a shorter array when the stream ends, without throwing; the
				// fixed-count loop below then throws IndexOutOfRangeException.
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 2; ++i)
			{
				// Adds bytes as the WriteMemory methods do, so reading fields in the order they
				// were written reproduces the writer's checksum.
				sum += b[i];
			}

			// BitConverter decodes in machine byte order, which matches BinaryWriter's
			// little-endian output on little-endian hosts.
			return BitConverter.ToInt16(b, 0);
		}

		// バイナリリーダからのメモリ読み込み(32bit int型用 サム対応)
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [戻] 読み込みデータ
		public static Int32 ReadMemoryInt32( ref BinaryReader reader, ref UInt16 sum)
		{
			const int size = sizeof( Int32 );
			byte[] b = new byte[size];
			try
			{
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 4; ++i)
			{
				sum += b[i];
			}

			return BitConverter.ToInt32(b, 0);
		}  
		// バイナリリーダからのメモリ読み込み(32bit Unsigned int型用 サム対応)
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [戻] 読み込みデータ
		public static UInt32 ReadMemoryUInt32(ref BinaryReader reader, ref UInt16 sum)
		{
			const int size = sizeof(UInt32);
			byte[] b = new byte[size];
			try
			{
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 4; ++i)
			{
				sum += b[i];
			}

			return BitConverter.ToUInt32(b, 0);
		} 

		// バイナリリーダからのメモリ読み込み(64bit double型用 サム対応)
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [戻] 読み込みデータ
		public static double ReadMemoryDbl( ref BinaryReader reader, ref UInt16 sum)
		{
			const int size = sizeof( double );
			byte[] b = new byte[size];
			
			try
			{
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < 8; ++i)
			{
				sum += b[i];
			}

			return BitConverter.ToDouble(b, 0);
		} 
 
		// バイナリリーダからのメモリ読み込み(可変長string用 サム対応)
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [IN] len : 読み込みサイズ
		// [戻] 読み込みデータ
		public static string ReadMemoryStr( ref BinaryReader reader, ref UInt16 sum, int len )
		{
			int size = len;
			byte[] b = new byte[size];

			try
			{
				// len must be the exact field width that was written; a negative len makes
				// ReadBytes throw ArgumentOutOfRangeException, and 0 returns an empty string.
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			for (int i = 0; i < len; ++i)
			{
				sum += b[i];
			}

			// Trim('\0') strips null padding from both ends of a fixed-width field, while the sum
			// above still includes those padding bytes.
			return ( System.Text.Encoding.ASCII.GetString(b).Trim('\0') );
		} 

		// バイナリリーダからのメモリ破棄
		// [IN]	reader : メモリリーダー
		// [IN,OUT]	sum : 読み込みサム
		// [IN] len : 読み込みサイズ
		public static void SkipMemory( ref BinaryReader reader, ref UInt16 sum, int len )
		{
			int size = len;
			byte[] b = new byte[size];
			try
			{
				b = reader.ReadBytes(size);
			}
			catch
			{
				throw;
			}

			// Skipped bytes are still summed so the checksum matches a writer that wrote them.
			for (int i = 0; i < len; ++i)
			{
				sum += b[i];
			}

		}


	}
}
