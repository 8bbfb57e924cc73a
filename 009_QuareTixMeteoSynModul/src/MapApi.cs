/*
 * Drives a map view by sending named commands with arguments through MessageBus<Script>, and each
 * public map method returns this so that calls chain. The current city and its JSON form are set
 * by SetCity and read by AddMarker, AddSpecialMarker and CenterMap, so SetCity has to come first.
 * The constructor subscribes to MapApiLocation messages and answers each one by clearing markers,
 * marking every nearest location, then centering on and marking the received location. A timestamp
 * throttles how often updates are allowed.
 */
using System;
using System.Collections.Generic;
using log4net;
using Newtonsoft.Json;

namespace QuareTix.MeteoSynModul
{
    public class MapApi : IMapApi
    {
        private ILog _log;
        /// <summary>
        /// Holds the time of the last allowed update, or a future time set by
        /// MapUpdateIsNotPossibleFor to block updates.
        /// </summary>
        private DateTime LastActualization ;
        private ILocation _city;
        private string _cityJson;

        public MapApi()
        {
            _log = LogManager.GetLogger(typeof (MapApi));
            LastActualization = System.DateTime.Now;
            MessageBus<MapApiLocation>.Instance.MessageReceiver += MarkLocation;
        }

        public IMapApi MapUpdateIsNotPossibleFor(int sec)
        {
            // Moving the timestamp forward makes CheckIfMapUpdateIsPossible return false until sec
            // + 1 seconds have passed, so sec = 5 blocks updates for about six seconds.
            LastActualization = System.DateTime.Now.AddSeconds(sec);
            return this;
        }

        public bool CheckIfMapUpdateIsPossible()
        {
            var customerDate = System.DateTime.Now;
	        // Returns true only when more than one second has passed since LastActualization, and
	        // a true result resets the timestamp, so two checks within one second give true and
	        // then false.
	        if (customerDate.CompareTo(LastActualization.AddSeconds(1)) > 0) {
		        LastActualization = System.DateTime.Now;
				return true;
			}
			return false;
        }

        public IMapApi RemoveAllMarker()
        {
            SendScript("removeMarker");
	        return this;
        }

        public IMapApi AddMarker()
        {
            // Uses the JSON cached by SetCity, which is null until SetCity has been called.
            SendScript("addMarker", _cityJson);
	        return this;
        }

        public IMapApi BlockUpdate()
        {
            SendScript("BlockUpdate");
	        return this;
        }

        public IMapApi UnBlockUpdate()
        {
            SendScript("EndUpdate");
	        return this;
        }

        public IMapApi AddSpecialMarker()
        {
			// Serializes _city afresh instead of reusing _cityJson.
			var city = JsonConvert.SerializeObject(_city);
            SendScript("addSpecialMarker", city, MarkerType.High);
	        return this;
        }

        public IMapApi CenterMap()
        {
            if (_city != null)
            {
                SendScript("centerMap", _city.Lat, _city.Lon);
            }
            return this;
        }

        public IMapApi SetCity(ILocation city)
        {
            _city = city;
            _cityJson = JsonConvert.SerializeObject(_city);
	        return this;
        }

        public IMapApi SetMarkerFor(IList<ILocation>cities)
        {
            if (cities != null)
            {
                // midPoint first holds coordinate sums and is then divided by the count, giving
                // the arithmetic mean; for example, latitudes 46 and 48 give 47. An empty list
                // divides 0.0 by 0 and yields NaN coordinates.
                ILocation midPoint = new Location();
                foreach (var loc in cities)
                {
                    SetCity(loc);

                    midPoint.Lon = midPoint.Lon + loc.Lon;
                    midPoint.Lat = midPoint.Lat + loc.Lat;
                    AddSpecialMarker();
                }

                midPoint.Lon = midPoint.Lon / cities.Count;
                midPoint.Lat = midPoint.Lat / cities.Count;

                // Leaves the midpoint as the current city and its cached JSON.
                SetCity(midPoint);
            }
            
            return this;
        }

        public IMapApi SetBounds(Bounding box)
        {
            if (box != null)
            {
                SendScript("setBounds", box.South, box.West, box.North, box.East);
            }
            
            return this;
        }

        public IMapApi SetTextInPopup(string text)
        {
            SendScript("setNewMarkerContent", text);
            return this;
        }

        private void MarkLocation(object sender, MessageBusEventArgs<MapApiLocation> e)
        {
            // The order matters: SetMarkerFor leaves the midpoint as the current city, so SetCity
            // with the received location has to follow before CenterMap and AddMarker.
            RemoveAllMarker()
                .SetMarkerFor(e.Message.nearest)
                .SetCity(e.Message.location)
                .CenterMap()
                .AddMarker();
        }


        public void GetNearest(string location)
        {
            MapBrowserLocation l = new MapBrowserLocation(location);
        }



        public void Notify(string message)
        {
            var notification = new Notice();
            notification.Message = message;
            DomainEvents.Raise(notification);
        }

        private void SendScript(String command, params object[] args)
        {
            String attributes = "";
            foreach (var e in args)
            {
                attributes += e.ToString() + " , ";
            }

            MessageBus<Script>.Instance.SendMessage(this, new Script(command, args));

        }
    }
}
