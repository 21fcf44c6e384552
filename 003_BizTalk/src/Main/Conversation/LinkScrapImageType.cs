namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// State of a link preview image.
	/// </summary>
	public enum LinkScrapImageType
	{
		Draft, //< 템프파일
		Normal,
		Basic,
		Loading, //< 로딩
		Fail, //< 썸네일 가져오기 실패 이미지
		Suspected, //< 안전하지 않은 URL 이미지
	}
}
