/*
 * Stores either one object of type T or a list of T in a single JSON file, whose path is resolved
 * when the repository is constructed. When the file does not exist, Load returns a new T and
 * LoadList returns an empty list. Save and SaveList write to the same file through JsonHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RALDATIA.Helper
{
    public class JsonRepo<T> where T:new()
    {
        private readonly string repoFile;

        public JsonRepo(string file)
        {
            if (String.IsNullOrEmpty(file))
            {
                // A null or empty path falls back to this relative default, which the rooting
                // check below then resolves.
                file = @"Data\Repo.jsn"; 
            }
            if (!Path.IsPathRooted(file))
            {
                file = file.InExecFolder();
            }
            repoFile = file;

            var fileDir = Path.GetDirectoryName(file);

            if (!Path.IsPathRooted(fileDir))
            {
                fileDir = fileDir.InExecFolder();
            }
            DirectoryHelper.CheckDirectory(fileDir);
        }

        public T Load()
        {
            if (File.Exists(repoFile))
            {
                return JsonHelper.DeserializeFromFile<T>(repoFile);
            }
            else
            {
                return new T();
            }
        }

        public List<T> LoadList()
        {
            if (File.Exists(repoFile))
            {
                return JsonHelper.DeserializeFromFile<List<T>>(repoFile);
            } else
            {
                return new List<T>();  
            }
        }

        public List<T> LoadList(T def)
        {
            var dataList = LoadList();
            // The default is added only when nothing was loaded. For example, a file holding two
            // items returns just those two, without def.
            if (!dataList.Any())
            {
                dataList.Add(def); 
            }
            return dataList; 
        }

        public void Save(T data)
        {
            JsonHelper.SerializeToFile(data, repoFile);
        }

        public void SaveList(List<T> data)
        {
            JsonHelper.SerializeToFile(data, repoFile);
        }
    }
}
