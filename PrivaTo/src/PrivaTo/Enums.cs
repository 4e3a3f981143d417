namespace PrivaTo
{
	// Token: 0x0200010B RID: 267
	public enum OamTkFileErr : byte
	{

		// Token: 0x04001187 RID: 4487
		Ok,

		// Token: 0x04001188 RID: 4488
		Undefined,

		// Token: 0x04001189 RID: 4489
		NotFound,

		// Token: 0x0400118A RID: 4490
		NoAccess,

		// Token: 0x0400118B RID: 4491
		Full,

		// Token: 0x0400118C RID: 4492
		IllegalOp,

		// Token: 0x0400118D RID: 4493
		UnknownId,

		// Token: 0x0400118E RID: 4494
		BadBlock,

		// Token: 0x0400118F RID: 4495
		Timeout,

		// Token: 0x04001190 RID: 4496
		Busy
	}
}

namespace PrivaTo
{
	// Token: 0x02000114 RID: 276
	public enum TkOamFileTransferType : byte
	{

		// Token: 0x040011BC RID: 4540
		Boot,

		// Token: 0x040011BD RID: 4541
		Application,

		// Token: 0x040011BE RID: 4542
		Pers,

		// Token: 0x040011BF RID: 4543
		Diagnostic
	}
}
