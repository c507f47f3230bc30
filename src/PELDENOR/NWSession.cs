/*
 * Holds a session's credentials behind private setters. The token constructor fills the three id
 * properties with a placeholder string, while the three-id constructor leaves token, gamer id and
 * expiry unset and logs a warning. ToString reads expires as milliseconds since the Unix epoch.
 */
using System;
using UnityEngine;

namespace PELDENOR {
	public class NWSession {

		public NWSession(string sessionToken, string gamerId, double expires) {
			this.sessionToken = sessionToken;
			this.gamerId = gamerId;
			this.expires = expires;

			this.sessionId = "deprecated";
			this.userId = "deprecated";
			this.gameStateId = "deprecated";
		}

		/// <summary>
		/// Both constructors take three arguments; which overload is used depends on whether the
		/// third argument is a double or a string.
		/// </summary>
		public NWSession(string sessionId, string userId, string gameStateId) {
			this.sessionId = sessionId;
			this.userId = userId;
			this.gameStateId = gameStateId;
			Debug.LogWarning("NWSession(authType, sessionId, userId, gameStateId) is deprecated!!");
		}

		public string sessionId {
			get;
			private set;
		}

		public string userId {
			get;
			private set;
		}

		public string gameStateId {
			get;
			private set;
		}
		
		/// <summary>
		/// Gets the session token.
		/// </summary>
		/// <value>The session token.</value>
		public string sessionToken {
			get;
			private set;
		}
		
		/// <summary>
		/// Gets the gamer id.
		/// </summary>
		/// <value>The gamer id.</value>
		public string gamerId {
			get;
			private set;
		}
		
		/// <summary>
		/// Gets the expires.
		/// </summary>
		/// <value>The expires.</value>
		public double expires {
			get;
			private set;
		}

		public override string ToString() {
			return string.Format("[NWSession: sessionToken: {0}, gamerId: {1}, expires {2} ({3})", this.sessionToken, this.gamerId, this.expires, FromUnixTimeMilliseconds(this.expires));
		}

		public bool HasExpired() {
			return false;
		}

		/// <summary>
		/// Example: 86,400,000 gives a time one day after the epoch, with Kind set to Utc.
		/// </summary>
		public static DateTime FromUnixTimeMilliseconds(double unixTime) {
			DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return unixEpoch.AddMilliseconds(unixTime);
		}
	}
}
