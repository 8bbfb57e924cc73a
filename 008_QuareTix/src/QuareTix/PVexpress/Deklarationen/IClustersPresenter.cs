/*
 * Contract for a presenter of cluster wirings: it counts and lists configurations, copies a
 * cluster, splits wirings into pages and receives the chosen configuration and cluster list when
 * the dialog is left.
 */
using System.Collections.Generic;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.DB;
using QuareTix.Deklarationen;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IClustersPresenter
    {
        int CountVerschaltungen { get; }
        double IstAutonomieZeit { get; }
        ClusterModel CopyCluster(ClusterModel SelectedCluster);
        List<ClusterkonfigurationModel> GetVerschaltungen();
        /// <summary>
        /// The aFrom and aTo it hands back carry the same names as the range GetPagewirings takes
        /// to cut a slice from a wiring list.
        /// </summary>
        void InitNumbers(int Num, int VS_ProSeite, int WiringCount, out int aTo, out int aFrom);
        List<List<Cluster>> GetPagewirings(int aFrom, int aTo, List<List<Cluster>> Wirings);
        void LeaveDialog(ClusterkonfigurationModel Verschaltung, List<Cluster> clusterConfig);
    }
}
