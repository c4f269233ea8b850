using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
}
