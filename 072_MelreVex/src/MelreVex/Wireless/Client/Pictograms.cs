using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Класс хранит изображения пиктограм, загружает их и отдает по запросу.
	/// </summary>
	public class Pictograms
	{
		/// <summary>
		/// Хэш соотвествия имен картинок с литеральными именами пиктограмм
		/// </summary>
		//проиндексированы по литеральному имени
		private Hashtable _indexPictogram;

		/// <summary>
		/// Конструктор
		/// </summary>
		public Pictograms()
		{
			_indexPictogram = new Hashtable();
		}

		/// <summary>
		/// Вернуть картинку по имени
		/// </summary>
		/// <param name="pictogrammName">Имя пиктограммы</param>
		/// <returns>Картинка или иконка, либо null, если не найдена</returns>
		public object GetPictogram(string pictogrammName)
		{
			// Lookup is by the exact case-sensitive key; unknown names return null rather than
			// throwing.
			if(_indexPictogram.ContainsKey(pictogrammName))
				return _indexPictogram[pictogrammName];
			else
				return null;
		}

		/// <summary>
		/// Получить картинку из файла и сохранить ее в хеше
		/// </summary>
		/// <param name="name">Название картинки (Общее название всех картинок одного свойства "Cancel", например)</param>
		/// <param name="imageFileName">Название файла в котором хранится картинка</param>
		private void SetPictogram(string name, string imageFileName)
		{
			// Image.FromStream expects its stream to stay open for the image's lifetime, so the
			// image is read from an in-memory copy that stays open after the file is closed.
			using(FileStream stream = new FileStream(imageFileName, FileMode.Open))
			{													
				Image image = Image.FromStream(CopyToMemory(stream));				
				// A later load under the same name replaces the earlier picture.
				_indexPictogram[name] = image;
			}
		}

		private static MemoryStream CopyToMemory(Stream stream)
		{
			return new MemoryStream(new BinaryReader(stream).ReadBytes((int)stream.Length));
		}

		public void LoadFromResourceAssembly(string assemblyName)
		{
			Assembly thisExe = System.Reflection.Assembly.Load(assemblyName);
            

			foreach(string str in thisExe.GetManifestResourceNames())
			{
				using(Stream imgStream = thisExe.GetManifestResourceStream(str))
				{
                    try
                    {
                        // The key is the second-to-last dot segment of the resource name, e.g.
                        // "App.Images.Cancel.ico" gives "Cancel"; same-named files from different
                        // folders overwrite one another.
                        string[] sp = str.Split('.');
                        
                        // A name ending in ".ico" loads as an Icon; everything else is
                        // tried as an image, and resources that are not images are skipped
                        // silently.
                        if (str.EndsWith(".ico"))
                        {
                            Icon ico = new Icon(imgStream);
                            _indexPictogram[sp[sp.Length - 2]] = ico;
                        }
                        else
                        {
                            // Image.FromStream expects its stream to stay open, so it reads an
                            // in-memory copy that outlives the using block.
                            _indexPictogram[sp[sp.Length - 2]] = Image.FromStream(CopyToMemory(imgStream));
                        }
                    }
                    catch
                    {
                    }
				}
			}
		}
				
	}
}
