using System;
using System.Collections;


namespace Lormebex {
    /// <summary>
    /// List of child data modules of one type (e.g. one per embryo), indexed from 1 to Count.
    /// </summary>
    public class DataList {
        private readonly ArrayList items = new ArrayList();
        private readonly Type type;
        public DataList(Type type, int count, AbstractDataModule owner) {
            this.type = type;
            Resize(count);
        }
        public int Count {
            get { return items.Count; }
        }
        public AbstractDataModule this[int number] {
            get { return (AbstractDataModule)items[number - 1]; }
        }
        // Drops the surplus entries, or adds new Initialize()d ones.
        public void Resize(int count) {
            while (items.Count > count) items.RemoveAt(items.Count - 1);
            while (items.Count < count) {
                AbstractDataModule module = (AbstractDataModule)Activator.CreateInstance(type);
                module.Initialize();
                items.Add(module);
            }
        }
    }
}
