/*
 * Keeps the most recent values in a bounded queue and reports their mean. Every access locks the
 * queue, so one instance can be fed and read from different threads.
 */
using System.Collections.Generic;

namespace NorleNor.Class
{
    class MediaMobile
    {
        Queue<double> elementi = new Queue<double>();
        int numeroElementi;
        public MediaMobile(int numeroElementi)
        {
            this.numeroElementi = numeroElementi;
        }

        public void Add(double x)
        {
            lock (elementi)
            {
                if (elementi.Count > numeroElementi - 1)
                    elementi.Dequeue();
                elementi.Enqueue(x);
            }
        }

        public double GetMedia() { 
            lock(elementi) {
                double acc=0; foreach(double x in elementi) acc+=x; 
                // An empty window returns 0.
                if(elementi.Count>0) acc/=elementi.Count;
                return acc;
            }
        }
    }
}
