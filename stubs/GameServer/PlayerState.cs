// Stands in for the game server: the in-memory state of its one player, seeded from data/profile.json.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public class PlayerState
    {
        public const string PlayerType = "DORTATIA.Profile.Player";

        /// <summary>The whole profile (a DORTATIA.Profile.Player); handlers change it in place.</summary>
        public object Player { get; set; }

        /// <summary>Session tokens handed out by authenticate/auth.</summary>
        public HashSet<string> Sessions { get; private set; }

        /// <summary>Hint ids reported shown by tutorial/shownhint, in the order they came.</summary>
        public List<string> ShownHints { get; private set; } = new List<string>();

        public string GamerId
        {
            get { return Obj.Get<string>(Obj.Get(Player, "BasicInfo"), "GamerId"); }
        }

        public static PlayerState Load(string path)
        {
            return new PlayerState
            {
                Player = Json.MapFile(path, PlayerType),
                Sessions = new HashSet<string>()
            };
        }

        public string NewSession()
        {
            var token = Guid.NewGuid().ToString();
            Sessions.Add(token);
            return token;
        }

        /// <summary>The player as others see them: a SocialBasicInfo with the gamer id and display name.</summary>
        public object SocialInfo()
        {
            var info = Types.New("DORTATIA.Profile.SocialBasicInfo");
            Obj.Set(info, "GamerId", GamerId);
            Obj.Set(info, "Display", Obj.Get(Obj.Get(Player, "BasicInfo"), "Display"));
            return info;
        }

        /// <summary>Adds a new hero of the config hero (level 0, no xp, marked new) to the profile.</summary>
        public void AddHero(string configHeroId)
        {
            var hero = Types.New("DORTATIA.Profile.Hero");
            string heroId = Server.NewId("hero-");
            Obj.Set(hero, "HeroId", heroId);
            Obj.Set(hero, "ConfigHeroId", configHeroId);
            Obj.Set(hero, "Level", 0);
            Obj.Set(hero, "Xp", 0);
            Obj.Set(hero, "IsNew", true);
            ((IDictionary)Obj.Get(Player, "Heroes"))[heroId] = hero;
        }

        /// <summary>
        /// A Player holding only the named fields of the state's profile, as a response carries the
        /// profile changes for ProfileManager.ApplyUpdate (fields left null stay as they are).
        /// </summary>
        public object Update(params string[] fields)
        {
            var update = Types.New(PlayerType);
            foreach (var field in fields) Obj.Set(update, field, Obj.Get(Player, field));
            return update;
        }
    }
}
