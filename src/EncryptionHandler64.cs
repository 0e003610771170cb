/*
 * Turns an integer into a letter string and back. Encrypt parses its text input, computes n * 13 +
 * 143, maps each decimal digit of the result to a letter and wraps the letters in random letter
 * groups joined by '-'. Decrypt takes the second '-'-separated field, maps the letters back to
 * digits and undoes the arithmetic. Both use the same static digit table and constants, so
 * changing either one stops older strings from decoding.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EncryptionHandler64 : MonoBehaviour
{
    public static string[] alphabets = new string[26];
    /// <summary>
    /// The array index is the digit itself, and myDic must map each letter back to that same index.
    /// </summary>
    public static string[] encryptedStringCorrespondingToInt = new string[] { "b", "f", "h", "k", "l", "r", "m", "t", "x", "y" };

    public static int addInt = 143;
    public static int multiplyInt = 13;

    /// <summary>
    /// This dictionary is built from the array above, and static initializers run in declaration
    /// order, so the array must stay declared before this field.
    /// </summary>
    public static Dictionary<string, int> myDic = new Dictionary<string, int>()
    {
        {encryptedStringCorrespondingToInt[0],0},
        {encryptedStringCorrespondingToInt[1],1},
        {encryptedStringCorrespondingToInt[2],2},
        {encryptedStringCorrespondingToInt[3],3},
        {encryptedStringCorrespondingToInt[4],4},
        {encryptedStringCorrespondingToInt[5],5},
        {encryptedStringCorrespondingToInt[6],6},
        {encryptedStringCorrespondingToInt[7],7},
        {encryptedStringCorrespondingToInt[8],8},
        {encryptedStringCorrespondingToInt[9],9},
    };

    public static string Encrypt(string input)
    {
        int parsedInt = 0;

        // Input that fails to parse leaves parsedInt at 0, which encodes as 143.
        int.TryParse(input, out parsedInt);
        // For example, "5" becomes 5 * 13 + 143 = 208; its digits 2, 0 and 8 then map to "hbx".
        parsedInt = (parsedInt * multiplyInt) + addInt;
        input = parsedInt.ToString();

        char[] charArray = input.ToCharArray();

        string encryptedValue = string.Empty;

        for (int i = 0; i < charArray.Length; i++)
        {
            string tempString = charArray[i].ToString();
            int tempInt = 0;
            int.TryParse(tempString, out tempInt);
            encryptedValue = encryptedValue + encryptedStringCorrespondingToInt[tempInt];
        }

        int temp = 0;
        //creating alphabet array 
        for (char initialcount = 'a'; initialcount <= 'z'; initialcount = (char)(((int)initialcount) + 1))
        {
            alphabets[temp] = initialcount + string.Empty;
            temp++;
        }

        // There are three random groups, each as long as the digit string; "hbx" gets three
        // letters per group. Only the middle field carries the value.
        string[] encryptedPreAndPostFix = new string[3];

        for (int j = 0; j < 3; j++)
        {
            for (int i = 0; i < charArray.Length; i++)
            {
                // Random.Range with int arguments excludes the upper bound, giving indexes 0 to
                // 25.
                encryptedPreAndPostFix[j] = encryptedPreAndPostFix[j] + alphabets[UnityEngine.Random.Range(0, 26)];
            }
        }
        encryptedValue = encryptedPreAndPostFix[0] + "-" + encryptedValue + "-" +  encryptedPreAndPostFix[1] + "-" + encryptedPreAndPostFix[2];

        Debug.Log("Encryted text = " + encryptedValue);

        return encryptedValue;
    }

    public static int Decrypt(string input)
    {
        string[] myArray = new string[4];

        string componentIntegers = string.Empty;

        myArray = input.Split('-');

        // The input needs at least one '-', otherwise index 1 is out of range and this line
        // throws.
        char[] charArray = myArray[1].ToCharArray();

        for (int i = 0; i < charArray.Length; i++)
        {
            string tempString = charArray[i].ToString();
            if (myDic.ContainsKey(tempString))
            {
                int parsedKeyValue = myDic[tempString];
                componentIntegers = componentIntegers + parsedKeyValue;
            }
            else
            {
                // Any character not in the table discards every digit read so far, so the method
                // returns 0.
                componentIntegers = string.Empty;
                break;
            }
        }

        int decodedValue = 0;

        if (componentIntegers != string.Empty && componentIntegers != null)
        {
            int.TryParse(componentIntegers, out decodedValue);
            // Tracing the example back, 208 gives (208 - 143) / 13 = 5. Integer division drops any
            // remainder.
            decodedValue = (decodedValue - addInt) / multiplyInt;
        }

        if(decodedValue < 0)
        {
            decodedValue = 0;
        }

        return decodedValue;
    }
}
