/*
 * Holds the left and right databases of a comparison and drives it. Callers load both sides
 * through GetDatabaseObjects, which fills the left database before the right, tagging each with
 * its side. CompareDataBases then refuses to run unless both sides report loaded, builds a
 * DatabaseCompare over their object sets, keeps its Diff and sets IsCompared. Dispose releases
 * that Diff and clears IsCompared.
 */
using System;
using DbDiff.Common.Comparer;
using DbDiff.Common.DataAccess;

namespace DbDiff.Common.Model
{
    public class Databases : IDisposable
    {
        private DbDiff.Common.Model.DatabaseInfo databaseLeft;
        public DatabaseInfo DatabaseLeft
        {
            get { return databaseLeft; }
            set
            {
                databaseLeft = value;
            }
        }

        private DbDiff.Common.Model.DatabaseInfo databaseRight;
        public DatabaseInfo DatabaseRight
        {
            get { return databaseRight; }
            set
            {
                databaseRight = value;
            }
        }

        private bool isCompared;
        public bool IsCompared
        {
            get { return isCompared; }
            set { isCompared = value; }
        }

        private DataSetDiff diff;
        public DataSetDiff Diff
        {
            get { return diff; }
            set
            {
                diff = value;
            }
        }

        private DatabaseCompare databaseCompare;

        public Databases()
        {
            databaseLeft = new DbDiff.Common.Model.DatabaseInfo();
            databaseRight = new DbDiff.Common.Model.DatabaseInfo();
            isCompared = false;
            diff = null;
        }

        /// <summary>
        /// The same options object is assigned to both sides, so changes made to it later affect
        /// both.
        /// </summary>
        public void GetDatabaseObjects(SqlCompareOptions sqlCompareOption)
        {
            databaseLeft.DatabaseObjects.SqlObjectOptions = sqlCompareOption;
            databaseRight.DatabaseObjects.SqlObjectOptions = sqlCompareOption;
            GetDatabaseObjects();
        }

        public void GetDatabaseObjects(SqlCompareOptions sqlCompareOption1, SqlCompareOptions sqlCompareOption2)
        {
            databaseLeft.DatabaseObjects.SqlObjectOptions = sqlCompareOption1;
            databaseRight.DatabaseObjects.SqlObjectOptions = sqlCompareOption2;
            GetDatabaseObjects();
        }

        public void GetDatabaseObjects()
        {
            // Left is filled first; if it throws, the right side is not filled.
            GetDatabaseObjectsLeft();
            GetDatabaseObjectRight();
        }

        public void GetDatabaseObjectsLeft()
        {
            GetDb(ref databaseLeft, SelectedDatabase.Left);
        }
        public void GetDatabaseObjectRight()
        {
            GetDb(ref databaseRight, SelectedDatabase.Right);
        }

        /// <summary>
        /// Passed by ref so a null side can be replaced by a new DatabaseInfo in the caller's field
        /// before it is filled, always with onlyExists false.
        /// </summary>
        private void GetDb(ref DatabaseInfo databaseInfo, SelectedDatabase selectedDatabase)
        {
            if (databaseInfo == null)
            {
                databaseInfo = new DatabaseInfo();
            }
            databaseInfo.FillDatabaseInfo(false, selectedDatabase);
        }

        public void CompareDataBases()
        {
            // Both sides must have completed a fill; otherwise an Exception with an empty message
            // is thrown and no comparison state changes.
            if (!databaseLeft.IsLoaded)
                throw new Exception("");
            if (!databaseRight.IsLoaded)
                throw new Exception("");

            databaseCompare = new DatabaseCompare(databaseLeft.DatabaseObjects, databaseRight.DatabaseObjects);
            // The comparison runs with the right side's options, even when the two sides were
            // given different options.
            databaseCompare.Compare(databaseRight.DatabaseObjects.SqlObjectOptions);
            Diff = databaseCompare.Diff;

            IsCompared = true;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only when called from Dispose, not from the finalizer; either path
        /// marks the instance disposed, and a second call does nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (Diff != null)
                        Diff.Dispose();
                    isCompared = false;
                }
            }
            disposed = true;
        }

        private bool disposed = false;

        /// <summary>
        /// Throws ObjectDisposedException once Dispose or the finalizer has run; otherwise returns
        /// without effect.
        /// </summary>
        public void IsDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException("Databases", "Already disposed!");
        }

        ~Databases()
        {
            Dispose(false);
        }
        #endregion
    }
}
