/*
 * Looks up fixed English texts by full id through one shared instance; an unknown id throws
 * KeyNotFoundException instead of giving a fallback.
 */
using System.Collections.Generic;

public class TranslationsManager
{
	public static readonly TranslationsManager Instance = new TranslationsManager();

	private Dictionary<string, string> translations = new Dictionary<string, string> {
		{ "TEXTOS/SOCIAL_REWARD_TITLE", "Thank you!" },
		{ "TEXTOS/SOCIAL_REWARD_THANKS", "Thanks for following us!" },
		{ "TEXTOS/SOCIAL_REWARD_CLAIM_BUTTON", "Claim" }
	};

	public string GetTranslationWithFullId (string fullId) {
		return translations[fullId];
	}
}
