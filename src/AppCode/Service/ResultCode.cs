namespace Com.TELMEBEX.AppCode.Service
{
	/// <summary>
	/// Codes are compared by value. Zero means success, negatives are errors and positives are
	/// statuses, so callers can test the sign alone.
	/// </summary>
	internal class ResultCode
	{
		/// <summary>
		/// Each error code is the negation of its suffix, e.g. Error9 is -9. Error200 (-200) and
		/// Status200 (200) differ only in sign.
		/// </summary>
		public const int Error9 = -9;
		public const int Error10 = -10;
		public const int Error11 = -11;
		public const int Error12 = -12;
		public const int Error13 = -13;
		public const int Error14 = -14;
		public const int Error15 = -15;
		public const int Error16 = -16;
		public const int Error17 = -17;
		public const int Error18 = -18;
		public const int Error19 = -19;
		public const int Error20 = -20;
		public const int Error21 = -21;
		public const int Error22 = -22;
		public const int Error23 = -23;
		public const int Error24 = -24;
		public const int Error25 = -25;
		public const int Error26 = -26;
		public const int Error27 = -27;
		public const int Error28 = -28;
		public const int Error29 = -29;
		public const int Error30 = -30;
		public const int Error31 = -31;
		public const int Error32 = -32;
		public const int Error33 = -33;
		public const int Error34 = -34;
		public const int Error35 = -35;
		public const int Error36 = -36;
		public const int Error37 = -37;
		public const int Error38 = -38;
		public const int Error39 = -39;
		public const int Error40 = -40;
		public const int Error41 = -41;
		public const int Error42 = -42;
		public const int Error43 = -43;
		public const int Error44 = -44;
		public const int Error45 = -45;
		public const int Error46 = -46;
		public const int Error47 = -47;
		public const int Error48 = -48;
		public const int Error198 = -198;
		public const int Error199 = -199;
		public const int Error200 = -200;
		/// <summary>
		/// Success and Ok are both 0, so one switch statement cannot use both as case labels.
		/// </summary>
		public const int Success = 0;
		public const int Ok = 0;
		/// <summary>
		/// Failure is -1 and the error codes start at -9, so -2 to -8 have no constant here.
		/// </summary>
		public const int Failure = -1;
		/// <summary>
		/// Status numbers skip some values: 10 to 13, 22, 24, 33, 50 to 100, 107 and 109 to 199
		/// have no constant here.
		/// </summary>
		public const int Status1 = 1;
		public const int Status2 = 2;
		public const int Status3 = 3;
		public const int Status4 = 4;
		public const int Status5 = 5;
		public const int Status6 = 6;
		public const int Status7 = 7;
		public const int Status8 = 8;
		public const int Status9 = 9;
		public const int Status14 = 14;
		public const int Status15 = 15;
		public const int Status16 = 16;
		public const int Status17 = 17;
		public const int Status18 = 18;
		public const int Status19 = 19;
		public const int Status20 = 20;
		public const int Status21 = 21;
		public const int Status23 = 23;
		public const int Status25 = 25;
		public const int Status26 = 26;
		public const int Status27 = 27;
		public const int Status28 = 28;
		public const int Status29 = 29;
		public const int Status30 = 30;
		public const int Status31 = 31;
		public const int Status32 = 32;
		public const int Status34 = 34;
		public const int Status35 = 35;
		public const int Status36 = 36;
		public const int Status37 = 37;
		public const int Status38 = 38;
		public const int Status39 = 39;
		public const int Status40 = 40;
		public const int Status41 = 41;
		public const int Status42 = 42;
		public const int Status43 = 43;
		public const int Status44 = 44;
		public const int Status45 = 45;
		public const int Status46 = 46;
		public const int Status47 = 47;
		public const int Status48 = 48;
		public const int Status49 = 49;
		public const int Status101 = 101;
		public const int Status102 = 102;
		public const int Status103 = 103;
		public const int Status104 = 104;
		public const int Status105 = 105;
		public const int Status106 = 106;
		public const int Status108 = 108;
		public const int Status200 = 200;
		public const int Status201 = 201;
		public const int Status202 = 202;
		public const int Status203 = 203;
		public const int Status204 = 204;
		public const int Status205 = 205;
	}
}
