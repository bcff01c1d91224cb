/*
 * Declares shared types: the category screen's two modes, a handler taking a target scene, the two
 * UI languages, and the IDs passed to UIStringTable.Get, such as Loading for the loading label.
 */
namespace SuperReminder
{
	public enum CategorySceneMode
	{
		Normal,OrderEdit
	}
	
	public delegate void SceneFunctionHandler (global::Sce.PlayStation.HighLevel.UI.Scene targetScene);
	
	/// <summary>
	/// English is the fallback whenever the system language is not exactly ja-JP.
	/// </summary>
	public enum UILanguage
	{
		English,
		Japanese
	}


	public enum UIStringID
	{
		Icon_Check,
		Icon_Pen,
		Icon_Inspiration,
		Icon_Love,
		Icon_Mail,
		Icon_Tel,
		Icon_Star,
		Icon_Date,
		Icon_Tool,
		Icon_Bikkuri,
		Icon_Hatena,
		Icon_Travel,
		Icon_Shopping,
		Icon_Search,
		Icon_Unchi,
		CategoryNameInput,
		CategoryAdd,
		MemoDefault,
		Func_AddCategory,
		Func_DeleteCategory,
		Func_Infomation,
		Func_HELP,
		Func_AddList,
		Func_RemoveList,
		Dia_Rename,
		Dia_AddList,
		Dia_AddSubList,
		Dia_Caution,
		Dia_MaxItemsMessage,
		Dia_FileLoadError,
		Dia_FileLoadErrorMessage,
		Loading,
		Icon_Ballon,
		Func_EditOrder, 
		Icon_Game, 
		Icon_Cupple, 
		Icon_Drive, 
		Icon_Music		
	}	
}
