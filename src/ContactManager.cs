/*
 * Static helpers that rewrite phone numbers for a numbering-plan migration and its rollback, plus
 * a reader for the service base URL. RemoveSpaceBetweenChar normalises input by dropping spaces,
 * and RemoveSpecialChar drops punctuation but keeps '+'. GetContactIndicatif and GetRealNumber
 * split a number into a country indicatif and a local remainder, using the first listed indicatif
 * that prefixes it. GetRealNumberMigration and the rollback variants check the local part against
 * operator prefixes and an exact length, and the two Convert methods join the indicatif, optional
 * new prefix and local part back together. Every method rethrows any exception it catches.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Vcf = Thought.vCards;

namespace LORMEREL
{
    public static class ContactManager
    {
        #region Méthodes

        /// <summary>
        /// Vérifier si le contact est au format international
        /// </summary>
        /// <param name="pContact"></param>
        /// <param name="pIndicatifLocalTelecomSet"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static bool IsInternationalNumber(string pContact, List<string> pIndicatifLocalTelecomSet)
        {
            try
            {
                // Only the presence of a '+' anywhere in the string counts. A number written with
                // a leading 00 is reported as not international, and null or empty input gives
                // false.
                if (!string.IsNullOrEmpty(pContact) && pContact.Contains('+'))
                {
                   return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtenir le numéro réel, dans le cas d'un numéro au format international avec les idicatitifs
        /// </summary>
        /// <param name="pContact"></param>
        /// <param name="pIndicatifLocalTelecomSet"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetRealNumber(string pContact, List<string> pIndicatifLocalTelecomSet)
        {
            try
            {
                // A null result means there was no input. A number that matches no indicatif comes
                // back unchanged apart from its spaces.
                if (pIndicatifLocalTelecomSet == null || pIndicatifLocalTelecomSet.Count == 0 || string.IsNullOrEmpty(pContact))
                    return null;

                pContact = RemoveSpaceBetweenChar(pContact); // On enlève les espaces car des numéros peuvent avoir des espaces entre les chars
                
                // The first entry in list order that prefixes the number wins, so an indicatif
                // that is itself a prefix of a longer one must come after it or it shadows it.
                // Example: with the set [+99, 0099], the contact "+99 12 34" becomes "+991234",
                // "+99" matches, and "1234" is returned.
                foreach (var indicatif in pIndicatifLocalTelecomSet)
                {
                    int length = indicatif.Length;
                    // Skipping entries longer than the number keeps Substring from throwing.
                    if (pContact.Length < length) 
                        continue;

                    string occurence = pContact.Substring(0, length);
                    string result = pContact.Substring(length);

                    // An empty entry in the set gives an empty occurence and is skipped, so it
                    // cannot end the scan early by matching everything.
                    if (!string.IsNullOrEmpty(occurence) && indicatif.Equals(occurence))
                    {
                        return result;
                    }
                }

                return pContact;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtenir l'indicatif d'un contact
        /// </summary>
        /// <param name="pContact"></param>
        /// <param name="pIndicatifLocalTelecomSet"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetContactIndicatif(string pContact, List<string> pIndicatifLocalTelecomSet)
        {
            try
            {
                // Spaces are stripped before the empty check below, so pContact must not be null
                // here.
                pContact = RemoveSpaceBetweenChar(pContact); // On enlève les espaces car des numéros peuvent avoir des espaces entre les chars

                if (pIndicatifLocalTelecomSet == null || pIndicatifLocalTelecomSet.Count == 0 || string.IsNullOrEmpty(pContact))
                    return null;

                // This is the same first-match scan as GetRealNumber, so for the same inputs it
                // returns exactly the indicatif that GetRealNumber strips off. A null result means
                // none of the listed indicatifs starts the number.
                foreach (var indicatif in pIndicatifLocalTelecomSet)
                {
                    int length = indicatif.Length;
                    if (pContact.Length < length)
                        continue;

                    string occurence = pContact.Substring(0, length);
                   
                    if (!string.IsNullOrEmpty(occurence) && indicatif.Equals(occurence))
                    {
                        return indicatif;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtenir le numéro réel à migrer
        /// </summary>
        /// <param name="pRealNumber"></param>
        /// <param name="pMaxLocalContactLength"></param>
        /// <param name="prefixTelecom"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetRealNumberMigration(string pRealNumber, int pMaxLocalContactLength, List<string> prefixTelecom)
        {
            try
            {
                // Spaces are removed first, so pRealNumber must not be null, and any number
                // returned is the space-free form.
                pRealNumber = RemoveSpaceBetweenChar(pRealNumber); // On enlève les espaces car des numéros peuvent avoir des espaces entre les chars
                
                if (prefixTelecom == null || prefixTelecom.Count == 0 || string.IsNullOrEmpty(pRealNumber))
                    return null;

                foreach (var prefix in prefixTelecom)
                {
                    int length = prefix.Length;

                    if (pRealNumber.Length < length)
                        continue;

                    string occurence = pRealNumber.Substring(0, length);

                    // A number is accepted only when a listed prefix starts it and its length
                    // equals pMaxLocalContactLength exactly; shorter or longer numbers give null.
                    // Example: with max 8 and prefixes [12, 34], "12 34 56 78" becomes "12345678",
                    // which starts with 12 and has 8 characters, so it is returned.
                    if (!string.IsNullOrEmpty(occurence) && occurence.Equals(prefix) && pMaxLocalContactLength == pRealNumber.Length)
                        return pRealNumber;
                }
            
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtenir le numéro réel actuel lors du rollBack
        /// </summary>
        /// <param name="pRealNumber"></param>
        /// <param name="pMaxLocalContactLength"></param>
        /// <param name="prefixNewTelecom"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetRealNumberRollBackMigration(string pRealNumber, int pMaxLocalContactLength, List<string> prefixNewTelecom)
        {
            try
            {
                // Unlike GetRealNumberMigration, this method does not remove spaces, so
                // pRealNumber must already be space-free for the prefix and length checks to line
                // up.
                if ( prefixNewTelecom == null || prefixNewTelecom.Count == 0 || string.IsNullOrEmpty(pRealNumber))
                    return null;

                foreach (var prefix in prefixNewTelecom)
                {
                    int length = prefix.Length;

                    if (pRealNumber.Length < length)
                        continue;

                    string occurence = pRealNumber.Substring(0, length);
                    string result = pRealNumber.Substring(length);

                    // The prefix is stripped, and the remainder, not the whole number, must have
                    // exactly pMaxLocalContactLength characters. A prefix that matches but leaves
                    // the wrong length falls through to the next entry. Example: with prefixes
                    // [12] and max 8, "1234567890" leaves "34567890", which is 8 long, so it is
                    // returned.
                    if (!string.IsNullOrEmpty(occurence) && occurence.Equals(prefix) && pMaxLocalContactLength == result.Length)
                    {
                        return result;
                    }
                }
            
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtenir le numéro réel actuel lors du rollBack
        /// </summary>
        /// <param name="pRealNumber"></param>
        /// <param name="pMaxLocalContactLength"></param>
        /// <param name="prefixNewTelecom"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetRealNumberRollBackMigration2(string pRealNumber, int pMaxLocalContactLength, string prefixNewTelecom)
        {
            try
            {
                // Single-prefix form with no guards. A null argument, or a number shorter than the
                // prefix, makes Length or Substring throw, and the exception is rethrown, so
                // callers must check their inputs first.
                int length = prefixNewTelecom.Length;
                string occurence = pRealNumber.Substring(0, length);
                string result = pRealNumber.Substring(length);

                // An empty prefix gives an empty occurence, so the IsNullOrEmpty test makes an
                // empty prefix always return null.
                if (!string.IsNullOrEmpty(occurence) && prefixNewTelecom == occurence && pMaxLocalContactLength == result.Length)
                {
                    return result;
                }
            
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Convertir le numéro local en inter pour les contacts mainent migration
        /// </summary>
        /// <param name="pRealNumber"></param>
        /// <param name="newPrefixTelecom"></param>
        /// <param name="indicatifContact"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string ConvertLocalTelecomNumberMigration(string pRealNumber, string newPrefixTelecom, string indicatifContact)
        {
            try
            {
                // Plain concatenation in the order indicatif, new prefix, number. C# treats a null
                // part as empty, so a local number with no indicatif (null from
                // GetContactIndicatif) just gets the prefix. Example: "+99", "12" and "34567890"
                // give "+991234567890".
                return indicatifContact + newPrefixTelecom + pRealNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Convertir le numéro local en inter pour les contacts mainent migration
        /// </summary>
        /// <param name="pRealNumber"></param>
        /// <param name="indicatifContact"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string ConvertLocalTelecomNumberRollBackMigration(string pRealNumber, string indicatifContact)
        {
            try
            {
                // Re-attaches the indicatif to a local part such as the one
                // GetRealNumberRollBackMigration returns; a null indicatif leaves the number
                // unchanged.
                return indicatifContact + pRealNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Vérifier si un string contient des carractéres spéciaux
        /// </summary>
        /// <param name="pValues"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static bool IsContainSpecialCharacter(string pValues)
        {
            try
            {
                // Unlike RemoveSpecialChar's list, this one includes '+', so an international
                // number counts as containing a special character. Digits, letters and spaces are
                // not listed.
                string[] chars = { "&", "é", "~", "#", "'", "{", "(", "[", "-", "|", "è", "`", "_", @"\", "ç", "^", "à", "@", ")", "]", "°", "=", "}", "+", "?", ";", ".", ":", "/", "!", "§", "$", "£", "¤", "ù", "%", "*", "µ", "^", "¨", "*" };

                // Returns at the first listed character found; a null pValues throws and is
                // rethrown.
                for (int i = 0; i < chars.Length; i++)
                {
                    if (pValues.Contains(chars[i]))
                        return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supprimer les espaces quand il y a des lettres entre 2 chiffres ex : 0 7 2 2 2 3 3 333
        /// </summary>
        /// <param name="pValues"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string RemoveSpaceBetweenChar(string pValues)
        {
            try
            {
                string result = string.Empty;
                // Each character is tested on its own, so every plain space is dropped wherever it
                // appears, while tabs and other whitespace are kept, and a null input throws.
                // Example: "0 7 2 2" gives "0722".
                char[] chars = pValues.ToArray();

                for (int i = 0; i < chars.Length; i++)
                {
                    string character = chars[i].ToString();

                    if (!string.IsNullOrEmpty(character) && !character.Equals(" ") && !character.Equals("") && !character.Equals("  "))
                        result += character;
                }


                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supprimer les caractères spéciaux contenu dans le numéro de téléphone
        /// </summary>
        /// <param name="pValues">Numéro de téléphone</param>
        /// <returns>Numéro de téléphone sans les caractères spéciaux</returns>

        public static string RemoveSpecialChar(string pValues)
        {
            try
            {
                // Null or empty input returns an empty string instead of throwing, unlike
                // RemoveSpaceBetweenChar.
                if (string.IsNullOrEmpty(pValues))
                    return string.Empty;

                // '+' is left out of this list so the country-code sign survives and
                // IsInternationalNumber can still detect it. Spaces are not listed either, so they
                // remain. Example: "(+99) 12-34" gives "+99 1234".
                string[] chars = { "&", "é", "~", "#", "'", "{", "(", "[", "-", "|", "è", "`", "_", @"\", "ç", "^", "à", "@", ")", "]", "°", "=", "}", "?", ";", ".", ":", "/", "!", "§", "$", "£", "¤", "ù", "%", "*", "µ", "^", "¨", "*" };
                string result = string.Empty;
                char[] characters = pValues.ToArray();

                for (int i = 0; i < characters.Length; i++)
                {
                    string caractere = characters[i].ToString();


                    if (!string.IsNullOrEmpty(caractere) && !chars.Contains(caractere))
                        result += caractere;

                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retourner la base URL de LORMEREL
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static string GetApiUriBase()
        {
            try
            {
                string url = string.Empty;
                // The path is fixed as Resources\config.json under the application base directory;
                // a missing file throws and is rethrown.
                string filePath = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), "config.json");

                // The file is read and parsed on every call, and nothing is cached.
                using (StreamReader r = new StreamReader(filePath))
                {
                    string json = r.ReadToEnd();
                    // JObject.Parse throws if the file's top level is not a JSON object, for
                    // example if it is an array.
                    JObject jObject = JObject.Parse(json);

                    foreach (var property in jObject.Properties())
                    {
                        // Only a top-level property named exactly url_base_lormerel counts, and the
                        // comparison is case-sensitive. Its value's text is returned as is, and if
                        // no such property exists the empty url string is returned.
                        if (property.Name.Equals("url_base_lormerel"))
                            return property.Value.ToString();
                    }
                }
                return url;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }  

        #endregion
    }
}
