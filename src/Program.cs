/*
 * Reads a .txt file named by the user, splits its text into words on whitespace, dots, commas and
 * dashes, counts how often each word occurs, and writes every distinct word with its count to
 * output.txt, most frequent first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UniqueWords
{
    class Program
    {
        static void Main(string[] args)
        {
            // Считываем файл
            Console.Write("Введите название txt файла (без расширения): ");
            string filename = Console.ReadLine();
            // Starting empty lets a missing file give no words and an empty output file rather
            // than a later failure.
            string text = "";
            try
            {
                // Typing "notes" reads notes.txt, relative to the working directory.
                text = File.ReadAllText(filename + ".txt");
            }
            catch (FileNotFoundException)
            {
                Console.WriteLine("FileNotFoundException");
            }

            // Разбиваем текст на отдельные слова
            string[] words = text.Split(new string[] { " ", "\t", "\n", "\r", ".", "-",",","\u00A0", "–"}, StringSplitOptions.RemoveEmptyEntries);

            // Подсчитываем количество употреблений каждого слова
            Dictionary<string, int> wordCount = new Dictionary<string, int>();
            foreach (string word in words)
            {
                // The default string comparer is case-sensitive, so "The" and "the" count
                // separately.
                if (wordCount.ContainsKey(word))
                {
                    wordCount[word]++;
                }
                else
                {
                    wordCount[word] = 1;
                }
            }

            // Записываем уникальные слова и их количество употреблений в файл
            string outputFile = "output.txt";
            // An existing output.txt is overwritten.
            using (StreamWriter writer = new StreamWriter(outputFile))
            {
                foreach (var pair in wordCount.OrderByDescending(pair => pair.Value))
                {
                    writer.WriteLine("{0}: {1}", pair.Key, pair.Value);
                }
            }
            Console.WriteLine("Уникальные слова и их количество употреблений записаны в файл {0}", outputFile);
        }
    }
}
