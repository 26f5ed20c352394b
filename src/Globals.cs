using System.Collections.Generic;

namespace Multiconfig
{
    public static class Globals
    {
        /// <summary>
        /// Главное окно программы
        /// </summary>
        public static FormMain form;

        /// <summary>
        /// Занятые коды радиоустройств (первые 7 символов кода, "AA-BB-C")
        /// </summary>
        public static List<string> RfCodes = new List<string>();
    }
}
