/*
 * Extends ShowOptions with only an obsolete gamerSid property.
 */
namespace UnityEngine.Advertisements.Optional {

	public class ShowOptionsExtended : ShowOptions {

		[System.Obsolete("Please use gamerSid on ShowOptions instead of ShowOptionsExtended")]
		public string gamerSid { get; set; }
	}
}
