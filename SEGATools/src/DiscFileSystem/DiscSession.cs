using System;
using System.Collections.Generic;

namespace SEGATools.DiscFileSystem {
	public class DiscSession : IDiscSession {
		public Int32 Index { get; private set; }
		public String Name { get; private set; }
		public List<IDiscTrack> Tracks { get; private set; }

		public IDiscTrack FirstDataTrack {
			get { return Tracks.Find(track => track.TrackData == TrackModeType.Cdrom); }
		}

		/// <summary>
		/// Each track is given this session
		/// </summary>
		public DiscSession(Int32 index, String name, List<IDiscTrack> tracks) {
			Index = index;
			Name = name;
			Tracks = tracks;
			foreach(IDiscTrack track in tracks) {
				track.Session = this;
			}
		}

		public override String ToString() {
			return Name;
		}
	}
}
