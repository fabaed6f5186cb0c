/*
 * Two timer handlers poll web pages and stored note text, collect new entries into a dictionary
 * that maps a display title to a link, and pass it to a notes form shown modally.
 * matchNote_OnProcess downloads one page, splits it into records and keeps those timestamped
 * within an hour of now. videoNote_OnProcess resets the shared pollTimer to repeat every 1,800,000
 * ms. It then either diffs the current note text against the previous text, or, when they are
 * equal, downloads a page and advances followed series whose latest episode differs. The video
 * handler writes updated note text back into noteValues, which it shares with the rest of the
 * form.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using App.Interop;

namespace Dota2Plugin
{
	public partial class Dota2Plugin : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each record is split into fields read by fixed position: 23 is the timestamp, 7 and 11
		/// go into the title, and 35 and 41 are the candidate links.
		/// </summary>
		public void matchNote_OnProcess(object source, System.Timers.ElapsedEventArgs e)
		{
			string content = null;
			System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
			string linkPrefix = ResourceLoader.DecodeResourceString(25384);
			System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(ResourceLoader.DecodeResourceString(25448));
			System.Net.WebResponse webResponse = httpWebRequest.GetResponse();
			System.IO.Stream stream = webResponse.GetResponseStream();
			System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding(ResourceLoader.DecodeResourceString(28716)));
			string value = null;
			while((value = reader.ReadLine()) != null)
			{
				// ReadLine drops line breaks, so records are separated only by the delimiter
				// characters used below.
				content = content + value;
			}
			reader.Close();
			// The decoded string is used as a set of separator characters, and adjacent separators
			// yield empty entries that the length check skips.
			string[] array = content.Split(ResourceLoader.DecodeResourceString(28730).ToCharArray());
			string dateFormat = ResourceLoader.DecodeResourceString(28742);
			string[] array2 = array;
			for(int i = 0; i < array2.Length; i++)
			{
				string text = array2[i];
				if(text == null)
				{
					continue;
				}
				if(text.Trim().Length <= 10)
				{
					continue;
				}
				string[] fields = text.Trim().Split(ResourceLoader.DecodeResourceString(28784).ToCharArray());
				// A record that lacks any of the fields read below is skipped.
				if(fields.Length <= 41)
				{
					continue;
				}
				string dateText = fields[23].Trim();
				// Only a 19-character timestamp reaches ParseExact; records with any other length
				// are skipped instead of being parsed.
				if(dateText.Length != 19)
				{
					continue;
				}
				System.DateTime date = System.DateTime.ParseExact(dateText, dateFormat, null);
				System.DateTime now = System.DateTime.Now;
				System.TimeSpan age = now.Subtract(date);
				double seconds = age.TotalSeconds;
				// A record is kept only when it is within one hour either side of now. A record 30
				// minutes old gives 1800 seconds and is kept, while one 61 minutes old gives 3660
				// and is skipped.
				if(!(seconds < 3600d) || !(seconds > -3600d))
				{
					continue;
				}
				string text2 = fields[7];
				string text3 = fields[11];
				string[] array3 = new string[]
				{
					ResourceLoader.DecodeResourceString(28790),
					text2,
					ResourceLoader.DecodeResourceString(28796),
					text3,
					ResourceLoader.DecodeResourceString(28808),
					dateText
				};
				// A repeated title overwrites the earlier link in the dictionary.
				string text4 = string.Concat(array3);
				string firstLink = fields[35];
				string secondLink = fields[41];
				// When one link field passes the prefix test, the other field, joined to
				// linkPrefix, becomes the stored link. If neither passes, the record is dropped.
				if(firstLink.Length > 0 && firstLink.StartsWith(ResourceLoader.DecodeResourceString(28828)))
				{
					dictionary[text4] = linkPrefix + secondLink;
				}
				else if(secondLink.Length > 0 && secondLink.StartsWith(ResourceLoader.DecodeResourceString(28836)))
				{
					dictionary[text4] = linkPrefix + firstLink;
				}
			}
			if(dictionary.Count > 0)
			{
				// ShowDialog blocks this handler until the form closes.
				this.matchNoteForm.SetNewVideoList(dictionary);
				this.matchNoteForm.ShowDialog();
			}
		}

		public void videoNote_OnProcess(object source, System.Timers.ElapsedEventArgs e)
		{
			// Setting these on every run makes the polls after this one repeat every half hour.
			this.pollTimer.Interval = 1800000d;
			this.pollTimer.AutoReset = true;
			string content = null;
			if(!this.noteValues.ContainsKey(ResourceLoader.DecodeResourceString(28844)))
			{
				return;
			}
			// No check runs while IsAutoRestartEnabled returns true.
			if(IsAutoRestartEnabled(this.pluginOptions))
			{
				return;
			}
			System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
			string current = this.noteValues[ResourceLoader.DecodeResourceString(28874)];
			if(!this.noteValues.ContainsKey(ResourceLoader.DecodeResourceString(28904)))
			{
				this.noteValues[ResourceLoader.DecodeResourceString(28942)] = "";
			}
			if(current == null)
			{
				return;
			}
			string previous = this.noteValues[ResourceLoader.DecodeResourceString(28980)];
			// If the note text changed since the last snapshot, new entries come from the note
			// itself and no request is made.
			if(current != previous)
			{
				string[] array = current.Split(ResourceLoader.DecodeResourceString(29018).ToCharArray());
				for(int i = 0; i < array.Length; i++)
				{
					if(!array[i].Contains(ResourceLoader.DecodeResourceString(29028)))
					{
						continue;
					}
					// Marker parts already present anywhere in the previous text count as seen.
					if(previous.Contains(array[i]))
					{
						continue;
					}
					int number = 0;
					// The episode number is the fourth piece of the part after the marker. If it
					// fails to parse, it stays 0.
					int.TryParse(array[i + 1].Split(ResourceLoader.DecodeResourceString(29042).ToCharArray())[3], out number);
					string text = string.Concat(array[i].Substring(array[i].IndexOf(ResourceLoader.DecodeResourceString(29050)) + 1).Replace(ResourceLoader.DecodeResourceString(29056), ""), ResourceLoader.DecodeResourceString(29062), number);
					string text2 = array[i - 1].Substring(array[i - 1].IndexOf(ResourceLoader.DecodeResourceString(29068)) + 1);
					dictionary[text] = text2;
				}
				// The value under one key is copied to another whenever the note text changed, even
				// when nothing new was found, so the next run compares against this snapshot.
				this.noteValues[ResourceLoader.DecodeResourceString(29074)] = this.noteValues[ResourceLoader.DecodeResourceString(29112)];
				if(dictionary.Count <= 0)
				{
					return;
				}
				this.videoNoteForm.SetNewVideoList(dictionary);
				this.videoNoteForm.ShowDialog();
				return;
			}
			// Equal but empty note text means nothing is followed.
			if(current.Length <= 0)
			{
				return;
			}
			System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(ResourceLoader.DecodeResourceString(29142));
			System.Net.WebResponse webResponse = httpWebRequest.GetResponse();
			System.IO.Stream stream = webResponse.GetResponseStream();
			System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding(ResourceLoader.DecodeResourceString(29220)));
			string text4 = null;
			while((text4 = reader.ReadLine()) != null)
			{
				content = content + text4;
			}
			reader.Close();
			string[] pageParts = content.Split(ResourceLoader.DecodeResourceString(29234).ToCharArray());
			string[] noteParts = current.Split(ResourceLoader.DecodeResourceString(29244).ToCharArray());
			bool changed = false;
			// Note and page parts share a layout: for a name at index j, part j-1 yields the link,
			// and parts j+1 to j+4 are rebuilt into the original and replacement blocks.
			for(int j = 0; j < noteParts.Length; j++)
			{
				string name = "";
				string episode = "";
				if(!noteParts[j].Contains(ResourceLoader.DecodeResourceString(29254)))
				{
					continue;
				}
				name = noteParts[j];
				episode = noteParts[j + 1];
				for(int k = 0; k < pageParts.Length; k++)
				{
					if(pageParts[k] != name)
					{
						continue;
					}
					string latest = pageParts[k + 1];
					// An unchanged episode skips only this match, and scanning continues for
					// another part with the same name.
					if(episode == latest)
					{
						continue;
					}
					int oldNumber = 0;
					int newNumber = 0;
					int.TryParse(episode.Split(ResourceLoader.DecodeResourceString(29268).ToCharArray())[3], out oldNumber);
					int.TryParse(latest.Split(ResourceLoader.DecodeResourceString(29276).ToCharArray())[3], out newNumber);
					changed = true;
					string[] newParts = new string[]
					{
						ResourceLoader.DecodeResourceString(29284),
						pageParts[k - 1],
						ResourceLoader.DecodeResourceString(29290),
						pageParts[k],
						ResourceLoader.DecodeResourceString(29296),
						pageParts[k + 1],
						ResourceLoader.DecodeResourceString(29302),
						pageParts[k + 2],
						ResourceLoader.DecodeResourceString(29308),
						pageParts[k + 3],
						ResourceLoader.DecodeResourceString(29314),
						pageParts[k + 4],
						ResourceLoader.DecodeResourceString(29320)
					};
					string replacement = string.Concat(newParts);
					string[] oldParts = new string[]
					{
						ResourceLoader.DecodeResourceString(29326),
						noteParts[j - 1],
						ResourceLoader.DecodeResourceString(29332),
						noteParts[j],
						ResourceLoader.DecodeResourceString(29338),
						noteParts[j + 1],
						ResourceLoader.DecodeResourceString(29344),
						noteParts[j + 2],
						ResourceLoader.DecodeResourceString(29350),
						noteParts[j + 3],
						ResourceLoader.DecodeResourceString(29356),
						noteParts[j + 4],
						ResourceLoader.DecodeResourceString(29362)
					};
					string original = string.Concat(oldParts);
					// The title ends with the episode difference, so an old episode of 12 and a
					// new one of 14 gives 2.
					string title = string.Concat(name.Substring(name.IndexOf(ResourceLoader.DecodeResourceString(29368)) + 1).Replace(ResourceLoader.DecodeResourceString(29374), ""), ResourceLoader.DecodeResourceString(29380), newNumber - oldNumber);
					dictionary[title] = pageParts[k - 1].Substring(pageParts[k - 1].IndexOf(ResourceLoader.DecodeResourceString(29386)) + 1);
					// Storing the updated text means the next run compares against the new
					// episode. The break limits each series to its first differing match.
					current = current.Replace(original, replacement);
					this.noteValues[ResourceLoader.DecodeResourceString(29392)] = current;
					break;
				}
			}
			// The form appears only if at least one followed series advanced.
			if(!changed)
			{
				return;
			}
			this.videoNoteForm.SetNewVideoList(dictionary);
			this.videoNoteForm.ShowDialog();
		}
	}
}
