/*
 * Static helpers for formatting numbers and durations, converting dates to and from days or
 * seconds since 1970, and picking random points in or around a box. Several helpers read shared
 * game state rather than only their arguments, through GameController.instance, Localizator,
 * evolution_game_settings, evolution_balance and PersistentData. The day and week helpers use
 * DateTime.UtcNow through getCurrentDateTime, so their counts roll over at UTC midnight.
 */
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using System.Security.Cryptography;
using UnityEngine;
using System.Text;
using System.Reflection;
using Evolution.Enums;

namespace Evolution {
	/// <summary>
	/// Статический класс утилит.
	/// </summary>
	public class Utils {

		/// <summary>
		/// Функция возвращающая индекс первого подходящего элемента.
		/// </summary>
		/// <param name="inArray"> Список обработки </param>
		/// <param name="match"> Функция обработки элемента </param>
		/// <returns> Индекс первого подходящего элемента </returns>
		public static int getIndexFirst<T> (T[] inArray, Predicate<T> match) {
			// Returns the index of the first match, or -1 when nothing matches or the array is
			// empty.
			int length = inArray.Length;
			for (int i = 0; i < length; i++) {
				if (match.Invoke(inArray[i]) == true) {
					return i;
				}
			}
			return -1;
		}
		
		public static string Md5Sum(string strToEncrypt)
		{
			UTF8Encoding ue = new UTF8Encoding();
			var bytes = ue.GetBytes(strToEncrypt);

			// hash bytes
			using MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] hashBytes = md5.ComputeHash(bytes);

			// Convert the hash bytes to a string (base 16)
			string hashString = "";

			for (int i = 0; i < hashBytes.Length; i++)
			{
				// Each byte becomes two lowercase hex digits (10 gives "0a"), so the 16-byte hash
				// yields exactly 32 characters and the final PadLeft leaves it unchanged.
				hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
			}

			return hashString.PadLeft(32, '0');
		}

		public static IDictionary<string, object> createMap(string key, object value)
		{
			IDictionary<string, object> map = new Dictionary<string, object>();
			// A map with a single entry; a null key makes Add throw.
			map.Add(key, value);
			return map;
		}
		
		public static Sprite GetCreatureImage(int evoLevel, bool isEpic, BranchType inBranch)
		{
			return GameController.instance.DataManager.GetImageCreature (evoLevel, isEpic, inBranch);
		}

		public static string GetCreatureName(int evoLevel, bool isEpic, BranchType inBranch)
		{
			// Looks up the key "Creature " plus the level, for example "Creature 5"; a key missing
			// from the strings file comes back as that key text.
			var result = Localizator.GetLoc("Creature " + evoLevel);

			return result;
		}

		public static BranchType getCurrentBranch(int inEvoLevel, BranchType inBranchType)
		{
			var mibranch = GameController.instance.BranchesManager.movedInBranchesList;
			// Random is replaced by the branch stored for that evo level, and any other branch is
			// returned as given.
			return inBranchType != BranchType.Random ? inBranchType : mibranch[inEvoLevel];
		}

		public static Vector2 RandomPointInBox(Vector2 center, Vector2 size)
		{
			// Each coordinate is spread across the box: center 0 and size 4 give values from -2 to
			// 2.
			return new Vector2(
				center.x + (size.x * UnityEngine.Random.value) - size.x/2,
				center.y + (size.y * UnityEngine.Random.value) - size.y/2
			);
		}

		/// <summary>
		/// Функция возвращающая точку за размерами коробки.
		/// </summary>
		/// <param name="center"> Центр боксса </param>
		/// <param name="size"> Размер боксса </param>
		/// <param name="border"> Граница отклонения </param>
		/// <returns> Возвращает точку </returns>
		public static Vector2[] RandomPointsOutBox (Vector2 center, Vector2 size, float border)
		{
			// One point beyond each side, in the order left, right, below, above, at most border
			// past that edge and spread along it.
			return new Vector2[] {
				new Vector2 (center.x - (size.x / 2) - (border * UnityEngine.Random.value), center.y + (size.y * UnityEngine.Random.value) - size.y / 2),
				new Vector2 (center.x + (size.x / 2) + (border * UnityEngine.Random.value), center.y + (size.y * UnityEngine.Random.value) - size.y / 2),
				new Vector2 (center.x + (size.x * UnityEngine.Random.value) - size.x / 2, center.y - (size.y / 2) - (border * UnityEngine.Random.value)),
				new Vector2 (center.x + (size.x * UnityEngine.Random.value) - size.x / 2, center.y + (size.y / 2) + (border * UnityEngine.Random.value)),
			};
		}

		public static string RoundNumber(float number)
		{
			string result = "";
			// Below 1000 the value is truncated; from 1000 to 9999 one decimal is kept (1234 gives
			// 1.2K); up to a million whole thousands are shown (15600 gives 16K); millions and
			// billions split the same way (2500000 gives 2.5M, 12400000000 gives 12B). The decimal
			// separator follows the current culture.
			if (number < 1000000000)
			{
				if (number < 1000000)
				{
					if (number < 10000)
					{
						if (number < 1000)
						{
							result = ((int)number).ToString();
						}
						else
						{
							result = (Mathf.Round(number / 100f) / 10f).ToString() + "K";
						}
					}
					else
					{
						result = ((int)Mathf.Round(number / 1000f)).ToString() + "K";
					}
				}
				else
				{
					if (number < 10000000)
					{
						result = (Mathf.Round(number / 100000f) / 10f).ToString() + "M";
					}
					else
					{
						result = ((int)Mathf.Round(number / 1000000f)).ToString() + "M";
					}
				}
			}
			else
			{
				if (number < 10000000000)
				{
					result = (Mathf.Round(number / 100000000f) / 10f).ToString() + "B";
				}
				else
				{
					result = ((int)Mathf.Round(number / 1000000000f)).ToString() + "B";
				}

			}
			return result;
		}

		public static string SecondsToTimeFormat(float _seconds)
		{
			TimeSpan t = TimeSpan.FromSeconds(_seconds);
			// Only the hours field is used, so whole days are dropped: 90000 seconds shows as
			// 01:00:00.
			return t.ToString(@"hh\:mm\:ss");
		}

		public static string SecondsToTimeFormatHMS(float _seconds)
		{
			TimeSpan t = TimeSpan.FromSeconds(_seconds);

			// Under an hour, more than one minute uses two digits (300 s gives 05:00), while zero
			// or one minute uses one digit (90 s gives 1:30).
			if (t.Hours > 0)
				return t.ToString(@"hh\:mm\:ss");

			else if (t.Minutes > 1)
				return t.ToString(@"mm\:ss");
				
			else
				return t.ToString(@"m\:ss");
		}

		public static string SecondsToTimeFormatHMSLetters(float _seconds)
		{
			TimeSpan t = TimeSpan.FromSeconds(_seconds);

			// The same split with unit letters: 5400 s gives "01h 30m 00s".
			if (t.Hours > 0)
				return t.ToString(@"hh\h\ mm\m\ ss\s");

			else if (t.Minutes > 1)
				return t.ToString(@"mm\m\ ss\s");

			else
				return t.ToString(@"m\m\ ss\s");
		}

		public static string SecondsToTimeFormatHM(float _seconds)
		{
			TimeSpan t = TimeSpan.FromSeconds(_seconds);

			// Under an hour only minutes appear: 300 s gives 05 and 90 s gives 1.
			if (t.Hours > 0)
				return t.ToString(@"hh\:mm");

			else if (t.Minutes > 1)
				return t.ToString(@"mm");

			else
				return t.ToString(@"%m");
		}

		public static string SecondsToTimeFormatH(float _seconds)
		{
			TimeSpan t = TimeSpan.FromSeconds(_seconds);

			// Anything under an hour gives "0", and 7200 s gives 02.
			if (t.Hours > 0)
				return t.ToString(@"hh");

			else if (t.Minutes > 1)
				return "0";

			else
				return "0";
		}

		public static bool IsCreatureLastInWorld(int num)
		{
			// Reads only MyWorlds[0], comparing num with the visual part at that world's last
			// target index.
			return evolution_game_settings.PartVisualByCr[evolution_game_settings.MyWorlds[0].LastTargetIdx] == num;
		}
		
		public static bool IsCreatureFirstInWorld(int num)
		{
			return evolution_game_settings.PartVisualByCr[evolution_game_settings.MyWorlds[0].FirstBodyIdx + 1] == num;
		}

		public static bool CheckPurchaseAvailability(int evoLevel)
		{
			var checkedCurrenciesAmount = 0;

			// Both currencies are read from the inventory slot at evoLevel-1 and both must pass:
			// quest points against AmountResourcesForSkin and treasure points against
			// AmountResourcesForSkinSF.
			if (GameController.instance.InventoryManager.getItemCount(ItemEnum.QUEST_POINT, evoLevel-1) >= evolution_balance.AmountResourcesForSkin)
				checkedCurrenciesAmount++;

			if (GameController.instance.InventoryManager.getItemCount(ItemEnum.TREASURE_POINT, evoLevel-1) >= evolution_balance.AmountResourcesForSkinSF)
				checkedCurrenciesAmount++;
			
			return checkedCurrenciesAmount == 2;
		}

		public static bool canSpawnCreatureAvailability(int evoLevel)
		{
			// Unlike CheckPurchaseAvailability, this reads the slot at evoLevel itself.
			var res = GameController.instance.InventoryManager.getItemCount(ItemEnum.QUEST_POINT, evoLevel);

			return res >= evolution_balance.AmountResourcesForEvo;
		}

		public static int getIndexEvoWorldOfCreature(int inEvoLevel)
		{
			MyTuple<int, BranchType>[,][] creatureTable = evolution_balance.CreatureTable;
			int result = 0;
			MyTuple<int, BranchType> inEvoLevelModel = new MyTuple<int, BranchType> (inEvoLevel, BranchType.Blue);
			// Scans column 0 of each row and compares only the level in the last tuple of its
			// array; the row index is returned, or -1 when no row ends with that level.
			for (int i = 0; i < creatureTable.GetLength(0); i++)
			{
				MyTuple<int, BranchType>[] evoWordArray = creatureTable[i, 0];
				MyTuple<int, BranchType> countItemModel = evoWordArray[evoWordArray.Length - 1];
				if (countItemModel.Item1 == inEvoLevelModel.Item1)
				{
					return result;
				}
				result++;
			}
			return -1;
		}

		public static DateTime getCurrentDateTime()
		{
			return DateTime.UtcNow;
		}

		public static int getWeek1970() {
			// Integer division of the day count: days 0 to 6 are week 0, and day 7 begins week 1.
			return convertDateTimeToDay1970 (getCurrentDateTime()) / 7;
		}

		public static int getSecondsToEndDay()
		{
			// Seconds left until the next UTC midnight, truncated, so 29.5 seconds remaining gives
			// 29.
			DateTime end = Utils.getCurrentDateTime ().Date.AddDays(1);
			DateTime now = Utils.getCurrentDateTime ();
			double result = (end - now).TotalSeconds;
			return (int) result;
		}

		public static int convertDateTimeToDay1970(DateTime inDateTime, int inShiftOfSeconds = 0)
		{
			// The shift is added before subtracting the epoch, and the day count is truncated, so
			// 1.9 days gives 1.
			var k = (inDateTime.AddSeconds(inShiftOfSeconds) - new DateTime(1970, 1, 1)).TotalDays;
			return (int)k;
		}

		public static double convertDateTimeToSeconds1970(DateTime inDateTime, int inShiftOfSeconds = 0)
		{
			return (inDateTime.AddSeconds(inShiftOfSeconds) - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		public static long convertDateTimeToSeconds1970_long(DateTime inDateTime, int inShiftOfSeconds = 0)
		{
			// Fractional seconds are cut off, not rounded.
			return (long)convertDateTimeToSeconds1970(inDateTime, inShiftOfSeconds);
		}

		public static DateTime convertSeconds1970ToDateTime(long seconds)
		{
			// The result is marked as UTC.
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			dateTime = dateTime.AddSeconds (seconds);
			return dateTime;
		}

		/// <summary>
		/// Получение приватного статического экземпляра класса.
		/// </summary>
		/// <typeparam name="T"> Тип класса </typeparam>
		/// <param name="parameters"> Параметры конструктора </param>
		/// <returns> Возвращает новый экземпляр класса </returns>
		public static T getInstanceNonPublic<T>(params object[] parameters)
		{
			Type type = typeof(T);

			// The instance is built with the parameterless constructor (public or not) first, then a
			// constructor whose parameter count matches is invoked on that same instance.
			var instance = Activator.CreateInstance(type, true);

			var constructorInfos = type.GetConstructors(BindingFlags.Instance |
														BindingFlags.Public | BindingFlags.NonPublic);
			foreach (var constructorInfo in constructorInfos)
			{
				var types = constructorInfo.GetParameters();

				// The first constructor, in reflection order, whose parameter count equals the
				// argument count is run; parameter types are not compared, and when none matches
				// the instance is returned as the parameterless constructor left it.
				if (types.Length == parameters.Length)
				{
					constructorInfo.Invoke(instance, parameters);
					break;
				}
			}

			return (T)instance;
		}

		public static int cut(int inValue, int inMin, int inMax)
		{
			// Clamps to the range; if inMin exceeds inMax, values below inMin give inMin and all
			// others give inMax.
			if (inValue < inMin)
			{
				return inMin;
			}

			if (inValue > inMax)
			{
				return inMax;
			}

			return inValue;
		}

		public static float fastDistanceSQR(Vector3 inVector1, Vector3 inVector2)
		{
			// Squared distance over x and y only, ignoring z: (0,0,0) to (3,4,9) gives 25.
			return (inVector1.x - inVector2.x) * (inVector1.x - inVector2.x) +
				   (inVector1.y - inVector2.y) * (inVector1.y - inVector2.y);
		}

		/// <summary>
		/// Сроки предложений.
		/// </summary>
		public static class OffersCooldown {

			/// <summary>
			/// День жизни игрока в игре: первый — день начала игры.
			/// </summary>
			public static int GetDayNumberLifecycle() {
				long start = Evolution.Models.PersistentData.Instance.timeStartPlay;
				// Counts whole 86400-second days since timeStartPlay and adds one, so 0 to 86399
				// seconds after the start is day 1; a start of 0 or below also gives day 1.
				return start <= 0 ? 1 : (int)((DateTimeOffset.UtcNow.ToUnixTimeSeconds() - start) / 86400) + 1;
			}
		}
	}
}
