/*
 * Declares nine static dictionaries with string keys and int values, one per card state or card
 * kind. None has an initializer, so each stays null until some code assigns it.
 */
using System.Collections.Generic;

/// <summary>
/// 按卡片状态区分的无用列字典。
/// </summary>
internal class UniversalCardColumns
{
    internal static Dictionary<string, int> unUsedColumnsUnopened;
    internal static Dictionary<string, int> unUsedColumnsOpened;
    internal static Dictionary<string, int> unUsedColumnsCancelled;
    internal static Dictionary<string, int> unUsedColumnsExpired;
    internal static Dictionary<string, int> unUsedColumnsIcCancelled;
    internal static Dictionary<string, int> unUsedColumnsOut;
    internal static Dictionary<string, int> unUsedColumnsIsUserCard;
    internal static Dictionary<string, int> unUsedColumnsReal;
    internal static Dictionary<string, int> unUsedColumnsMasterStudent;
}
