CREATE EXTENSION IF NOT EXISTS pgcrypto;

CREATE TABLE groups (
    group_id serial PRIMARY KEY,
    name text NOT NULL
);

CREATE TABLE users (
    user_id serial PRIMARY KEY,
    user_name text NOT NULL UNIQUE,
    password text NOT NULL
);

CREATE TABLE group_users (
    group_id int NOT NULL REFERENCES groups,
    user_id int NOT NULL REFERENCES users,
    PRIMARY KEY (group_id, user_id)
);

CREATE TABLE statuses (
    status_id int PRIMARY KEY,
    type text NOT NULL
);

INSERT INTO statuses VALUES (1, 'New'), (2, 'Open'), (3, 'Pending'), (4, 'Solved'), (5, 'Closed');

CREATE TABLE tickets (
    ticket_id serial PRIMARY KEY,
    subject text NOT NULL,
    requester text NOT NULL,
    requested timestamp NOT NULL DEFAULT now(),
    group_id int REFERENCES groups,
    assignee_id int REFERENCES users,
    last_status int NOT NULL REFERENCES statuses
);
