/*
 * Static lookup of UI text by UIStringID. Each language has one string row, and the row is picked
 * by the UILanguage value. The static constructor selects English, so Get works before any
 * language is set. Setting UILanguage switches the row used by every later Get call, while text
 * already assigned to widgets stays until it is set again.
 */
namespace SuperReminder {
    public static class UIStringTable {
        /// <summary>
        /// Row of textTable currently in use; Get reads only this row.
        /// </summary>
        private static string[] currentTable;
        private static UILanguage currentLanguageId;

        private static UILanguage defaultLanguageId;
        
        /// <summary>
        /// Row order must follow the UILanguage values and string order must follow the UIStringID
        /// values. An id past the end of a row throws IndexOutOfRangeException.
        /// </summary>
        private static string[][] textTable = new string[][] {
			new string[] { // English
                "Check",
                "Pen",
                "Inspiration",
                "Love",
                "Mail",
                "TEL",
                "Star",
                "Date",
                "Tool",
                "!",
                "?",
                "Travel",
                "Shopping",
                "Search",
                "Unchi",
                "Name",
                "Add",
                "Edit Memo",
                "Add Category",
                "Delete Category",
                "Infomation",
                "HELP",
                "Add List",
                "Remove List",
                "Rename",
                "Add List",
                "Add SubList",
                "Caution",
                "You can not add any more.",
                "File Load Error",
                "Error reading file occurred. Previous data will be lost data can be overwritten if you do anything as it is. Please try again to restart.",
                "Now Loading...",
                "Ballon",
                "Sorting",
                "Game",
                "Relationship",
                "Drive",
                "Music"
            },
			new string[] { // Japanese
                "チェック",
                "ペン",
                "ひらめき",
                "ハート",
                "メール",
                "電話",
                "星",
                "日付",
                "機械",
                "びっくり",
                "はてな",
                "旅行",
                "買い物",
                "検索",
                "うんち",
                "名前",
                "追加",
                "メモの入力",
                "カテゴリを追加する",
                "カテゴリの削除",
                "インフォメーション",
                "ヘルプ",
                "リストを追加する",
                "リストを削除する",
                "名前の変更",
                "リストの追加",
                "サブリストの登録",
                "警告",
                "これ以上追加できません。",
                "ファイル読み込みエラー",
                "ファイルの読み込みエラーが起きました。このまま何らかの操作を行うとデータが上書きされて以前のデータが消えてしまいます。再起動してもう一度試してみてください。",
                "読込中。。。",
                "吹き出し",
                "並べ替え",
                "ゲーム",
                "デート",
                "ドライブ",
                "音楽",
            },
        };

        // Retrieves a string by ID.
        public static string Get( UIStringID id )
        {
            // Casts the enum to its integer value and uses it as the array position.
            return currentTable[ (int)id ];
        }

        public static UILanguage UILanguage {
          get {
          return currentLanguageId;
          }//get
          set {
          // Setting the language already in use changes nothing.
          if(currentLanguageId != value) {
            currentLanguageId = value;
            // A value with no row in textTable throws here, and the language id is left updated
            // while the table is not.
            currentTable = textTable[(int)currentLanguageId];
          }
          }//set
        }//UILanguage property

        /// <summary>
        /// Runs before the first member access, so currentTable is never null when Get is called.
        /// </summary>
        static UIStringTable() {
            defaultLanguageId = UILanguage.English;
            // Initialize the default language.
            currentLanguageId = defaultLanguageId;
            currentTable = textTable[ (int)currentLanguageId ];
        }//static c-tor
    } // UIStringTable
} // SuperReminder
