/*
 * Works out the season, weather condition and time of day from the device's local clock and the
 * player's level. From September through January every player gets Winter. Outside those months,
 * players below level 10 get Spring, and at any time of year they get no condition and a Morning
 * time of day. getCondition takes a season, such as the result of getWeather, and maps it to rain,
 * wind or snow.
 */
using UnityEngine;
using System;

public class WeatherController : MonoBehaviour
{
    public enum Weather
    {
        Spring = 0,
        Summer = 1,
        Autumn = 2,
        Winter = 3
    }

    public enum Condition
    {
        None = 0,
        Rain = 1,
        Wind = 2,
        Snow = 3,
    }

    public enum TimeInDay
    {
        Dawn = 0,
        Morning = 1,
        Sunset = 2,
        Night = 3
    }

    private static bool isWinter()
    {
        var currentMonth = DateTime.Now.Month;
        if (currentMonth == 9 || currentMonth == 10 || currentMonth == 11 || currentMonth == 12 || currentMonth == 1) return true;
        return false;
    }

    public static Weather getWeather()
    {
        if (isWinter())
        {
            return Weather.Winter;
        }
        else if (SmartFoxConnection.playerLevel < 10)
        {
            return Weather.Spring;
        }
        else
        {
            // Outside the winter months, level 10 and up cycles the seasons by day of month: days
            // 1–7 give Spring, 8–15 Summer, 16–23 Autumn and 24 onward Winter; for example, the
            // 20th gives Autumn.
            var currentDay = DateTime.Now.Day;
            if (currentDay <= 7)
            {
                return Weather.Spring;
            }
            else if (currentDay <= 15)
            {
                return Weather.Summer;
            }
            else if (currentDay <= 23)
            {
                return Weather.Autumn;
            }
            else
            {
                return Weather.Winter;
            }
        }
    }

    public static Condition getCondition(Weather seasonGame)
    {
        // Below level 10 there is never a condition, even when getWeather returned Winter during
        // the winter months.
        if (SmartFoxConnection.playerLevel < 10) return Condition.None;
        switch (seasonGame)
        {
            case Weather.Spring:
                return Condition.None;
            case Weather.Summer:
                // The integer overload of Range excludes its upper bound, so this yields 0 or 1:
                // summer rains on about half the calls, and two calls can disagree.
                var intSum = UnityEngine.Random.Range(0, 2);
                if (intSum == 0)
                {
                    return Condition.None;
                }
                else
                {
                    return Condition.Rain;
                }
            case Weather.Autumn:
                return Condition.Wind;
            case Weather.Winter:
                return Condition.Snow;
            default:
                return Condition.None;
        }
    }

    public static TimeInDay getDateTime()
    {
        if (SmartFoxConnection.playerLevel < 10) return TimeInDay.Morning;
        var hour = DateTime.Now.Hour;
        // Hours 5–6 are Dawn, 7–16 Morning and 17–19 Sunset, while 20–23 and 0–4 fall to Night;
        // for example, 17:30 is hour 17, which gives Sunset.
        if (hour > 4 && hour <= 6)
            return TimeInDay.Dawn;
        else if (hour > 6 && hour <= 16)
            return TimeInDay.Morning;
        else if (hour > 16 && hour <= 19)
            return TimeInDay.Sunset;
        else
            return TimeInDay.Night;
    }
}
