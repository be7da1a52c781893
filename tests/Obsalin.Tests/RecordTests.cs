/*
 * Checks the starting state of a new session, that SetData keeps the caller's own lists, and that
 * Newtonsoft.Json fills the user record from nested JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class RecordTests
    {
        [Fact]
        public void SessionStartsReadyAndSetDataTakesTheCallersLists()
        {
            var session = new AppSession( "id", "Indonetwork", new AppSettings() );
            // A new session starts at page 1 and scroll 1, with a target limit of 10.
            Assert.Equal( new[] { 1, 1, 10 }, new[] { session.Page, session.ScrollKe, session.TargetLimit } );
            Assert.Empty( session.Results );
            Assert.Empty( session.Targets );

            var results = new List<Lead>();
            var logs = new List<Log>();
            session.LastUpdate = DateTime.MinValue;
            session.SetData( results, logs );
            // Assert.Same: the session keeps the passed list instances, so later changes by the
            // caller show through.
            Assert.Same( results, session.Results );
            Assert.Same( logs, session.Logs );
            Assert.NotEqual( DateTime.MinValue, session.LastUpdate );
        }

        [Fact]
        public void UserJsonFillsTheUserRecord()
        {
            var json = "{\"data\":{\"id\":123,\"name\":\"Toko Budi\",\"has_phone\":true," +
                "\"images\":[{\"id\":3000000000,\"url\":\"https://img/1.jpg\"}]," +
                "\"showroom_address\":{\"city\":\"Bandung\",\"pincode\":\"012345\"}}}";
            var data = JsonConvert.DeserializeObject<IndonetworkUser>( json ).data;
            Assert.Equal( 123, data.id );
            Assert.Equal( "Toko Budi", data.name );
            Assert.True( data.has_phone );
            // 3000000000 is beyond int range, so the image id must be held as a long.
            Assert.Equal( 3000000000L, data.images[0].id );
            Assert.Equal( "https://img/1.jpg", data.images[0].url );
            Assert.Equal( "Bandung", data.showroom_address.city );
            // pincode in the JSON reaches Pincode, and the leading zero survives because the value
            // stays a string.
            Assert.Equal( "012345", data.showroom_address.Pincode );
        }
    }
}
