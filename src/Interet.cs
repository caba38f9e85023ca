/*
 * Holds one topic of interest as a title, a description and an active flag behind plain get/set
 * properties; the two-argument constructor sets title and description and leaves Active false.
 */
namespace BouncingPlane
{
	public class Interet
    {
        private string title;

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				this.title = value;
			}
		}
         
        private string description;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				this.description = value;
			}
		}
        
        bool active;

		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				this.active = value;
			}
		}

        public Interet() { }

        public Interet(string Titre, string Descrip)
        {
            this.Title = Titre;
            this.Description = Descrip;
        }

        /// <summary>
        /// Returns only Title, so anything that shows an Interet as text shows its title.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }
}
