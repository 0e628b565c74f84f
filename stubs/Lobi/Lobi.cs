// Stand-in for Lobi, the sign-in, ranking and play-video service (not the service itself): it
// keeps this player's sign-up and best scores in memory and answers the script as the service
// does, by SendMessage to the named object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Kayac.Lobi.SDK
{
    public static class LobiCoreBridge
    {
        internal static string player;
        public static bool IsSignedIn() => player != null;
    }

    public static class LobiCoreAPIBridge
    {
        // Stand-in only: when set, the service refuses each sign-up, as when it fails server-side.
        public static bool refusing;

        public static void SignupWithBaseName(string objectName, string callback, string baseName)
        {
            LobiCoreBridge.player = refusing ? null : baseName;
            Console.WriteLine(refusing ? "Lobi: sign-up refused for " + baseName : "Lobi: signed up as " + baseName);
            var target = GameObject.Find(objectName);
            target.GetComponent<MonoBehaviour>().StartCoroutine(Answer(target, callback, JsonSerializer.Serialize(new { result = new { name = baseName } })));
        }

        // The service answers a sign-up on a later frame.
        static IEnumerator Answer(GameObject target, string callback, string message)
        {
            yield return null;
            target.SendMessage(callback, message);
        }
    }

    public static class LobiRankingAPIBridge
    {
        public enum RankingRange { Today, Week, All }
        public enum RankingCursorOrigin { Top, Self }

        internal static readonly Dictionary<string, Dictionary<string, long>> rankings = new Dictionary<string, Dictionary<string, long>>();

        internal static List<KeyValuePair<string, long>> Ordered(string rankingId) =>
            (rankings.GetValueOrDefault(rankingId) ?? new Dictionary<string, long>()).OrderByDescending(s => s.Value).ToList();

        public static void SendRanking(string objectName, string callback, string rankingId, long score)
        {
            if (!rankings.TryGetValue(rankingId, out var scores)) rankings[rankingId] = scores = new Dictionary<string, long>();
            scores[LobiCoreBridge.player] = Math.Max(score, scores.GetValueOrDefault(LobiCoreBridge.player, long.MinValue));
            Console.WriteLine("Lobi: score " + score + " sent to " + rankingId);
            GameObject.Find(objectName).SendMessage(callback, "{\"success\":true}");
        }

        public static void GetRanking(string objectName, string callback, string rankingId, RankingRange range,
            RankingCursorOrigin origin, int cursor, int limit)
        {
            var order = Ordered(rankingId);
            var self = new { name = LobiCoreBridge.player, rank = (order.FindIndex(s => s.Key == LobiCoreBridge.player) + 1).ToString() };
            GameObject.Find(objectName).SendMessage(callback, JsonSerializer.Serialize(
                new { result = new { self_order = self, ranking = new { join_count = order.Count.ToString() } } }));
        }
    }

    public static class LobiRankingBridge
    {
        // The service's ranking screen.
        public static void PresentRanking()
        {
            foreach (var rankingId in LobiRankingAPIBridge.rankings.Keys)
            {
                Console.WriteLine("Lobi ranking " + rankingId + ":");
                var order = LobiRankingAPIBridge.Ordered(rankingId);
                for (int i = 0; i < order.Count; i++) Console.WriteLine((i + 1) + ". " + order[i].Key + " " + order[i].Value);
            }
        }
    }

    public static class LobiRecBridge
    {
        public enum LiveWipeStatus { None, InCamera, Icon }

        // The recording settings change nothing that this stand-in shows.
        public static void SetMicEnable(bool enabled) { }
        public static void SetMicVolume(float volume) { }
        public static void SetGameSoundVolume(float volume) { }
        public static void SetLiveWipeStatus(LiveWipeStatus status) { }
        public static void SetWipePositionX(float x) { }
        public static void SetWipePositionY(float y) { }
        public static void SetWipeSquareSize(float size) { }
        public static void SetCapturePerFrame(int frames) { }

        public static void StartCapturing() => Console.WriteLine("Lobi: recording");
        public static void StopCapturing() => Console.WriteLine("Lobi: recording stopped");

        // The service's post and video-list screens.
        public static void PresentLobiPost(string title, string description, long score, string category) =>
            Console.WriteLine("Lobi post: " + title + " / " + description + " / " + score + " / " + category);
        public static void PresentLobiPlay() => Console.WriteLine("Lobi: video list");
    }
}
