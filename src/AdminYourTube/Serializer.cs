using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AdminYourTube
{
    /// <summary>
    /// Writes an object graph (a Project) to a file and reads it back, in binary form.
    /// </summary>
    public class Serializer
    {
        private string _Path;

        public Serializer(string path)
        {
            _Path = path;
        }

        public void Save(object graph)
        {
            using (FileStream stream = new FileStream(_Path, FileMode.Create, FileAccess.Write))
                new BinaryFormatter().Serialize(stream, graph);
        }

        public object Load()
        {
            using (FileStream stream = new FileStream(_Path, FileMode.Open, FileAccess.Read, FileShare.Read))
                return new BinaryFormatter().Deserialize(stream);
        }
    }
}
