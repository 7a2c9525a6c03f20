/*
 * Implements IFactoryRepository by opening a new Database1Entities2 context in each method. The
 * using block disposes it, so no tracked entities are shared between calls or with the
 * controller's context.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public class factoryRepository : IFactoryRepository
    {
        public void add_data(factory f)
        {
                using (Database1Entities2 db = new Database1Entities2())
                {
                    db.factory.Add(f);
                    db.SaveChanges();
                }
            
        }

        public void edit(factory f)
        {
                using (Database1Entities2 db = new Database1Entities2())
                {
                    // Attaches the posted entity and marks all its properties as modified, so the
                    // update writes every column of the row matching f.Id.
                    db.Entry(f).State = System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();
                }
          
        }

        public void deleteConfirmed(int id)
        {
                using (Database1Entities2 db = new Database1Entities2())
                {
                    factory factory = db.factory.Find(id);
                    if (factory == null)
                    {
                        // A missing id returns quietly, without any error.
                        return;
                    }
                    db.factory.Remove(factory);
                    db.SaveChanges();
                }
        }

    }
}
