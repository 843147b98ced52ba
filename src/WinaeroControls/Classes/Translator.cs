namespace WinaeroControls.Classes {
    public static class Translator {
        /// <summary>
        /// The message for id in the program's language; no translations ship, so the text itself.
        /// </summary>
        public static string TranslateMessage(string id, string text) {
            return text;
        }
    }
}
